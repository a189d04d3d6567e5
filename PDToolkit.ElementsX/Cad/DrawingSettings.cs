using System;
using PDToolkit.Core;
using PDToolkit.Geometry;
using PDToolkit.Utility;
using Constants = PDToolkit.Core.Constants;

namespace PDToolkit.Cad
{
	/// <summary>
	/// The settings object that controls how elements are drawn. 
	/// </summary>
	/// <remarks>
	/// A derived object is added to the Toolkit in order to access the settings external to the toolkit.
	/// </remarks>
	public abstract class DrawingSettings : IDrawingSettings
	{
	    #region Private Fields

	    /// <summary>
	    /// Defaults for a fresh settings object: metric drawing units and ICAO PANS-OPS criteria.
	    /// </summary>
	    private DrawingUnits _DrawingUnits = DrawingUnits.Metres;
	    private Criteria _Criteria = Criteria.IcaoPansOps;

	    private bool _ColourByLayerLevel;
	    private bool _DrawToCurrentLayerLevel;
	    private bool _CheckDuplicateObstacleIds;
	    private int _ArcSegment = 72;
	    private bool _OverrideXdataWithCadObjectProperties;

	    private bool _ConstructWaypointCircles = true;
	    private bool _ConstructCentreline = true;
	    private bool _ConstructionLines = true;

        //Added for procedures but then not used, left in so as not to break existing configs saved in drawings
	    private bool _ExtraProcedureGraphics; 
	    private bool _DrawAirspaceVertexNumbers = true;

	    /// <summary>
	    /// Always held in metres. DefaultRunwayWidth converts on the way in and out, so setting 150
	    /// ft stores about 45.72.
	    /// </summary>
	    private double _DefaultRunwayWidth = 45;

	    #endregion

	    public const double ZoneToleranceForCalculatedZones = 0;
	    public const double ZoneToleranceForUsingDefaultZone = -1;

		/// <summary>
		/// Saves the settings.
		/// </summary>
        public abstract void Save();

	    #region "Events"

        public event EventHandler ConnectionKeyChanged;

        public event EventHandler CurrentCatalogChanged;

	    #endregion


	    /// <summary>
        /// Gets the <see cref="DrawingSettings"/> object for the currently executing drawing.
		/// </summary>
        /// <remarks>
        /// This is achieved through an event handler hooked up to the settings delegate. 
        /// We need to have derived classes of DrawingSettings, as the settings object will 
        /// vary considerably from app-to-app, while simultaneously being able to access 
        /// derived settings properties from within PDToolkit.
        /// </remarks>
        public static DrawingSettings Current => _CurrentSettingsDelegate.GetCurrentSettings();

	    /// <summary>
	    /// Shared by every settings instance. Current asks it on each access and never caches the
	    /// result.
	    /// </summary>
	    private static DrawingSettingDelegate _CurrentSettingsDelegate = new DrawingSettingDelegate();

        /// <summary>
        /// This is where the delegate Current.CurrentSettings.set is set up and that delegate is then used by 
        /// deveopers of new commands to get the current settings - it should NOT be used as a channel to hook 
        /// up event handlers for the CurrentSettingsRequired event.
        /// </summary>
	    protected static DrawingSettingDelegate CurrentSettingsDelegate => _CurrentSettingsDelegate;

	    /// <summary>
	    /// DON'T TOUCH
	    /// </summary>
	    /// <remarks>
	    /// If you make other settings classes containing these constants, they should forever
	    /// and always be identical to the old onces so that the saving/loading of settings 
	    /// works when someone opens a drawing that has settings saved to it from a different
	    /// version of the toolkit.
	    /// </remarks>
	    protected const string XmlKeyDrawingUnits = "DrawingUnits";
	    protected const string XmlKeyCriteria = "Criteria";
	    protected const string XmlKeyArcSegments = "ArcSegments";
	    protected const string XmlKeyDrawToCurrentLayer = "DrawToCurrentLayer";
	    protected const string XmlKeyColourByLayer = "ColourByLayer";
	    protected const string XmlKeyCheckDuplicateObsIds = "CheckDuplicateObsIds";
	    protected const string SettingsEntityColour = "101";

	    /// <summary>
		/// Gets or sets the units in which to draw everything.
		/// </summary>
		public DrawingUnits DrawingUnits
		{
            get { return this._DrawingUnits; }
            set
            {
                // The check runs before the assignment, so if it throws, the previous units are
                // kept.
                Library.CheckIsValidEnum("value", value);
                this._DrawingUnits = value;
            }
		}

        /// <summary>
        /// Measurement system used. 
        /// </summary>
        public MeasurementSystem MeasurementSystem => _DrawingUnits.IsMetric() ? MeasurementSystem.Metric : MeasurementSystem.Imperial;

	    /// <summary>
        /// Sub directory with symbols in
        /// </summary>
        public string SymbolSubdirectory
        {
            get
            {
                // Any unit outside the four cases gives an empty subdirectory name.
                var subDirectory = string.Empty;
				switch (this._DrawingUnits)
				{
					case DrawingUnits.NauticalMiles:
						subDirectory = "pdtBlocksNM";
						break;
					case DrawingUnits.Kilometres:
						subDirectory = "pdtBlocksKM";
						break;
					case DrawingUnits.Feet:
						subDirectory = "pdtBlocksFeet";
						break;
					case DrawingUnits.Metres:
						subDirectory = "pdtBlocksMetres";
						break;
				}
				
                return subDirectory;
            }
        }

		/// <summary>
		/// Derived from the drawing units on every read, so changing DrawingUnits changes these
		/// too.
		/// </summary>
		public HorizontalUnits HorizontalUnits => this._DrawingUnits.GetNearestHorizontalUnits();

		public VerticalUnits VerticalUnits => this._DrawingUnits.GetNearestVerticalUnits();

		public Criteria Criteria
		{
            get { return this._Criteria; }
            set 
            {
                Library.CheckIsValidEnum("value", value);
                this._Criteria = value;
            }
		}

        /// <summary>
        /// TRUE to colour new objects by their layer.
        /// </summary>
        /// <remarks>
        /// Exposed as a public property for ease of development.
        /// </remarks>
		public bool ColourByLayerLevel
		{
            get { return this._ColourByLayerLevel; }
            set { this._ColourByLayerLevel = value; }
		}
		
		/// <summary>
        /// TRUE to draw new objects on the current level.
        /// </summary>
        /// <remarks>
        /// Exposed as a public property for ease of development.
        /// </remarks>
		public bool DrawToCurrentLayerLevel
		{
            get { return this._DrawToCurrentLayerLevel; }
            set { this._DrawToCurrentLayerLevel = value; }
		}

        public bool CheckDuplicateObstacleIds
        {
            get { return this._CheckDuplicateObstacleIds; }
            set { this._CheckDuplicateObstacleIds = value; }
        }

		public bool OverrideWithCadObjectProperties
		{
            get { return this._OverrideXdataWithCadObjectProperties; }
            set { this._OverrideXdataWithCadObjectProperties = value; }
		}

		public int ArcSegment
		{
            get { return this._ArcSegment; }
            set { this._ArcSegment = value; }
		}
		
        public string ConnectionKey
        {
            get { return this._ConnectionKey; }
            set
            {
                // The comparison uses the raw value. Assigning an empty string while the key is
                // null still raises ConnectionKeyChanged, even though the stored key stays null.
                if (this._ConnectionKey != value)
                {
                    // Empty input is stored as null, so the key is either null or non-empty.
                    this._ConnectionKey = !string.IsNullOrEmpty(value) ? value : null;
                    this.OnConnectionKeyChanged();
                }
            }
        }
        protected void OnConnectionKeyChanged()
        {
            // Copying to a local means the null check and the invoke see the same delegate, even
            // if a handler is removed in between.
            EventHandler handler = this.ConnectionKeyChanged;
            handler?.Invoke(this, EventArgs.Empty);
        }
        private string _ConnectionKey;

        private Guid _CatalogId;


		public bool ConstructWaypointCircles
		{
            get { return this._ConstructWaypointCircles; }
            set { this._ConstructWaypointCircles = value; }
		}

		public bool ConstructCentreline
		{
            get { return this._ConstructCentreline; }
            set { this._ConstructCentreline = value; }
		}
		
		public bool ConstructionLines
		{
            get { return this._ConstructionLines; }
            set { this._ConstructionLines = value; }
		}


	    [Obsolete("Added for procedures but then not used, left in so as not to break existing configs saved in drawings")]
		public bool ExtraProcedureGraphics
		{
            get { return this._ExtraProcedureGraphics; }
            set { this._ExtraProcedureGraphics = value; }
		}

		public bool DrawAirspaceVertexNumbers
		{
            get { return this._DrawAirspaceVertexNumbers; }
            set { this._DrawAirspaceVertexNumbers = value; }
		}

        public HorizontalDistance DefaultRunwayWidth
        {
            // Example: a stored 45 comes back as 45 m whatever the drawing units are.
            get { return new HorizontalDistance(this._DefaultRunwayWidth, HorizontalUnits.Metres); }
            set { this._DefaultRunwayWidth = value.ConvertTo(HorizontalUnits.Metres); }
        }

		/// <summary>
		/// Gets a height using the units associated with the objects and the current drawing units.
		/// </summary>
        /// <param name="value">value</param>
		/// <returns>The <see cref="VerticalDistance"/></returns>
        public VerticalDistance GetValueAsVerticalDistance(double value)
        {
            // Turns a drawing-unit value into a height, mapping horizontal drawing units to a
            // vertical unit. 0.5 NM becomes 0.5 × FeetInNauticalMile ft, and 1.2 km becomes 1200
            // m. Unlisted units keep the value unscaled with VerticalDistance.DefaultUnits.
            var units = VerticalDistance.DefaultUnits;
            switch (this._DrawingUnits)
            {
				case DrawingUnits.NauticalMiles:
					value *= Constants.FeetInNauticalMile;
					units = VerticalUnits.Feet;
					break;
				case DrawingUnits.Kilometres:
					value *= 1000;
					units = VerticalUnits.Metres;
					break;
				case DrawingUnits.Feet:
					units = VerticalUnits.Feet;
					break;
				case DrawingUnits.Metres:
					units = VerticalUnits.Metres;
					break;
				
            }
            return new VerticalDistance(value, units);
        }

		/// <summary>
        /// Returns a <see cref="HorizontalDistance">HorizontalDistance</see> (Units of this value will be DrawingUnits).
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>The <see cref="HorizontalDistance"/></returns>
        public HorizontalDistance GetValueAsHorizontalDistance(double value)
        {
            // The value is not scaled. It is only tagged with the horizontal units nearest the
            // drawing units.
            return new HorizontalDistance(value, HorizontalUnits);
        }
		/// <summary>
		/// Converts the given value to a value in the drawing units (with the same 'level' of distance).
		/// </summary>
        /// <returns>The value in 'drawing units', that is of the same 'type' of distance (eg. kilometres) as the drawing units.</returns>
        public double ConvertToDwgUnits(HorizontalDistance distance)
        {
            var value = distance.Value;
            // A unit that already matches the drawing units has no case and passes through
            // unchanged, for example NM on a nautical-mile drawing. NotSpecified values are taken
            // to be in drawing units already.
            switch (distance.Units)
            {
                case HorizontalUnits.Feet:
                    value = ConvertFromFeet(value);
                    break;
                case HorizontalUnits.NauticalMiles:
                    switch (this._DrawingUnits)
                    {
                        case DrawingUnits.Kilometres:
                            // Example: 2 NM on a kilometre drawing gives 2 × MetresInNauticalMile
                            // / 1000 km.
                            value *= Constants.MetresInNauticalMile/1000;
                            break;
                        case DrawingUnits.Feet:
                            value = value*Constants.FeetInNauticalMile;
                            break;
                        case DrawingUnits.Metres:
                            value = value*Constants.MetresInNauticalMile;
                            break;
                    }
                    break;
                case HorizontalUnits.StatuteMiles:
		            switch (this._DrawingUnits)
		            {
			        case DrawingUnits.NauticalMiles:
				            // Divides by nautical-mile feet over statute-mile feet, so 10 statute
				            // miles give 10 × FeetInMile / FeetInNauticalMile NM.
				            value /= Constants.FeetInNauticalMile/Constants.FeetInMile;
				            break;
			        case DrawingUnits.Kilometres:
				            value *= Constants.MetresInMile/1000;
				            break;
			        case DrawingUnits.Feet:
				            value *= Constants.FeetInMile;
				            break;
			        case DrawingUnits.Metres:
				            value *= Constants.MetresInMile;
				            break;
		            }
		            break;
                case HorizontalUnits.Metres:
                    value = ConvertFromMetres(value);
                    break;
                case HorizontalUnits.Kilometres:
                    // Kilometres go through metres, so 3 km on a nautical-mile drawing gives 3000
                    // / MetresInNauticalMile.
                    value = ConvertFromMetres(value*1000);
                    break;
                case HorizontalUnits.NotSpecified:
                    //Do nothing
                    break;
            }            

            return value;
        }

        public double ConvertToDwgUnits(VerticalDistance distance)
        {
            var value = distance.Value;
            switch (distance.Units)
            {
                case VerticalUnits.Feet:
                    value = ConvertFromFeet(value);
                    break;
                case VerticalUnits.FlightLevel:
                    // A flight level counts hundreds of feet, so FL100 is converted as 10000 ft.
                    value = ConvertFromFeet(value*100);
                    break;
                case VerticalUnits.Metres:
                    value = ConvertFromMetres(value);
                    break;
                case VerticalUnits.StandardMetres:
                    // Standard metres are scaled by ten before conversion, so 150 is converted as
                    // 1500 m.
                    value = ConvertFromMetres(value*10);
                    break;
                case VerticalUnits.NotSpecified:
                    //Do nothing
                    break;
            }            

            return value;
        }

        /// <summary>
        /// MetresInFeet is used as metres per foot, so dividing by it yields feet. Unlisted units
        /// return the value unchanged.
        /// </summary>
        public double ConvertFromMetres(double value)
        {
	        switch (this._DrawingUnits)
	        {
		        case DrawingUnits.NauticalMiles:
			        value /= Constants.MetresInNauticalMile;
			        break;
		        case DrawingUnits.Kilometres:
			        value /= 1000;
			        break;
		        case DrawingUnits.Feet:
			        value /= Constants.MetresInFeet;
			        break;
		        case DrawingUnits.Metres:
			        // Do nothing
			        break;
	        }
	        return value;
        }

        /// <summary>
        /// Example on a metre drawing: 1000 ft gives 1000 × MetresInFeet m. On a kilometre drawing
        /// the same factor is further divided by 1000. Unlisted units return the value unchanged.
        /// </summary>
        public double ConvertFromFeet(double value)
        {
	        switch (this._DrawingUnits)
	        {
		        case DrawingUnits.NauticalMiles:
			        value /= Constants.FeetInNauticalMile;
			        break;
		        case DrawingUnits.Kilometres:
			        value *= Constants.MetresInFeet/1000;
			        break;
		        case DrawingUnits.Feet:
			        // Do nothing
			        break;
		        case DrawingUnits.Metres:
			        value *= Constants.MetresInFeet;
			        break;
	        }
	        return value;
        }
    }
}
