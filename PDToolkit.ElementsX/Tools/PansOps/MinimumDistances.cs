/*
 * Computes the minimum distance needed between two consecutive waypoints for six transition types:
 * fly-by, fly-over and fixed-radius turns at each end, from true airspeed, bank angles and track
 * angle changes. Callers set inputs through the properties, call ApplySettings, then call
 * CalculateValues. CalculateValues clears every output, computes turn rate and radius at waypoints
 * A and B, and picks a case by transition type. Each case combines the static helpers (turn
 * initiation distance, roll-in/out distance, fly-over segment length) into stabilization distances
 * for A and B. Their sum is the minimum distance, converted to drawing units.
 */
using System;
using PDToolkit.Geometry;
using PDToolkit.Cad;

namespace PDToolkit.Tools.PansOps
{
	public class MinimumDistances : Tool
	{
		#region PRIVATE_MEMBERS
		/// <summary>
		/// Copied into the inherited Version property by the constructor.
		/// </summary>
		private const int ToolVersion = 2000;

		/// <summary>
		/// Selects the branch in CalculateValues; a value matching no case leaves every output at
		/// the zero set by ResetOutput.
		/// </summary>
		private MinimumDistancesTransitionType _TransitionType;
		
		private Speed _Tas;

		private SimpleAngle _TrackAngleChangeIn;
		private SimpleAngle _TrackAngleChangeOut;

		// Turn values at wp A
		private SimpleAngle _AngleOfBank_WP_A;
		private SimpleAngle _RateOfTurn_WP_A;
		private HorizontalDistance _RadiusOfTurn_WP_A;
		private double _RollOutTime;
		private HorizontalDistance _RollOutDistance;
		private HorizontalDistance _TurnInitDistance_WP_A;

		/// <summary>
		/// A second turn at A computed with a fixed 15° bank; its radius is passed only to the ICAO
		/// fly-over formula as the second radius.
		/// </summary>
		private RateOfTurn _RateOfTurn_WP_A2;
		private HorizontalDistance _RadiusOfTurn_WP_A2;
		// End turn values at wp A

		// Turn values at wp B
		private SimpleAngle _AngleOfBank_WP_B;
		private SimpleAngle _RateOfTurn_WP_B;
		private HorizontalDistance _RadiusOfTurn_WP_B;
		private double _RollInTime;
		private HorizontalDistance _RollInDistance;
		private HorizontalDistance _TurnInitDistance_WP_B;
		// End turn values at wp B

		private bool _UseGPFormula;
		private SimpleAngle _RecoveryAngle;
		private SimpleAngle _RecoveryBankAngle;
		private double _PilotDelay;

		/// <summary>
		/// When true, CalculateValues no longer raises track angle changes below 50°, and
		/// RollInOutDistance uses the shorter roll times.
		/// </summary>
		private bool _IsCategoryH;

		// Result values
		private HorizontalDistance _MinimumSegmentLength;
		private HorizontalDistance _MinimumDistance;
		private HorizontalDistance _StabilizationDistanceA;
		private HorizontalDistance _StabilizationDistanceB;

		
		private bool _IsMetric;
		/// <summary>
		/// Stored by ApplySettings and read at the end of CalculateValues for DrawingUnits, so
		/// ApplySettings must run before the first calculation.
		/// </summary>
		private DrawingSettings _Settings;
		#endregion

		#region CONSTRUCTOR
		public MinimumDistances()
		{
			Name = "Minimum Distances";
			Version = ToolVersion;

			// Default TAS
			_Tas = new Speed(130, SpeedUnits.KmPerHour, SpeedType.TrueAirSpeed);

			// 50° matches the floor that CalculateValues enforces for non-category-H cases.
			_TrackAngleChangeIn = 50;
			_TrackAngleChangeOut = 50;

			_AngleOfBank_WP_A = 15;		//Default value 15. Value according to ICAO Doc. 8168
			_AngleOfBank_WP_B = 15;		//Default value 15. Value according to ICAO Doc. 8168
			_RollInTime = 5;			//Default value 5. Value according to ICAO Doc. 8168.
			_RollOutTime = 5;			//Default value 5. Value according to ICAO Doc. 8168.

			_UseGPFormula = false;
			_RecoveryAngle = 30;		//Default value 30. Value according to ICAO Doc. 8168.				(Only required if UseGPFormula = true)
			_RecoveryBankAngle = 15;	//Default value 15.	Value according to ICAO Doc. 8168.				(Only required if UseGPFormula = true)
			_PilotDelay = 10;			//Default value 10 sec. Value according to ICAO Doc. 8168.			(Only required if UseGPFormula = true)

			_IsCategoryH = false;

			// Gives every output a zero distance, not null, so the read-only properties are usable
			// before the first calculation.
			ResetOutput();
		}
		#endregion

		#region PROPERTIES
		public MinimumDistancesTransitionType TransitionType
		{
			get { return _TransitionType; }
			set { _TransitionType = value; }
		}

		public Speed Tas
		{
			get { return _Tas; }
			set { _Tas = value; }
		}

		public SimpleAngle TrackAngleChangeIn
		{
			get { return _TrackAngleChangeIn; }
			set { _TrackAngleChangeIn = value; }
		}

		/// <summary>
		/// The getter returns the stored SimpleAngle as an Angle, and the setter casts back, so
		/// CalculateValues always works with a SimpleAngle.
		/// </summary>
		public Angle TrackAngleChangeOut
		{
			get { return _TrackAngleChangeOut; }
			set { _TrackAngleChangeOut = (SimpleAngle)value; }
		}

		public SimpleAngle AngleOfBank_WP_A
		{
			get { return _AngleOfBank_WP_A; }
			set { _AngleOfBank_WP_A = value; }
		}

		/// <summary>
		/// Read-only results like this one are only filled by CalculateValues.
		/// </summary>
		public SimpleAngle RateOfTurn_WP_A
		{
			get { return _RateOfTurn_WP_A; }
		}

		public HorizontalDistance RadiusOfTurn_WP_A
		{
			get { return _RadiusOfTurn_WP_A; }
		}

		public double RollOutTime
		{
			get { return _RollOutTime; }
			set { _RollOutTime = value; }
		}

		public HorizontalDistance RollOutDistance
		{
			get { return _RollOutDistance; }
		}

		public HorizontalDistance TurnInitiationDistance_WP_A
		{
			get { return _TurnInitDistance_WP_A; }
		}

		public SimpleAngle AngleOfBank_WP_B
		{
			get { return _AngleOfBank_WP_B; }
			set { _AngleOfBank_WP_B = value; }
		}

		public SimpleAngle RateOfTurn_WP_B
		{
			get { return _RateOfTurn_WP_B; }
		}

		public HorizontalDistance RadiusOfTurn_WP_B
		{
			get { return _RadiusOfTurn_WP_B; }
		}

		public double RollInTime
		{
			get { return _RollInTime; }
			set { _RollInTime = value; }
		}

		public HorizontalDistance RollInDistance
		{
			get { return _RollInDistance; }
		}

		public HorizontalDistance TurnInitiationDistance_WP_B
		{
			get { return _TurnInitDistance_WP_B; }
		}

		public bool UseGPFormula
		{
			get { return _UseGPFormula; }
			set { _UseGPFormula = value; }
		}

		public SimpleAngle RecoveryAngle
		{
			get { return _RecoveryAngle; }
			set { _RecoveryAngle = value; }
		}

		public Angle RecoveryBankAngle
		{
			get { return _RecoveryBankAngle; }
			set { _RecoveryBankAngle = (SimpleAngle)value; }
		}

		public double PilotDelay
		{
			get { return _PilotDelay; }
			set { _PilotDelay = value; }
		}

		public bool IsCategoryH
		{
			get { return _IsCategoryH; }
			set { _IsCategoryH = value; }
		}

		public HorizontalDistance StabilizationDistanceA
		{
			get { return _StabilizationDistanceA; }
		}

		public HorizontalDistance StabilizationDistanceB
		{
			get { return _StabilizationDistanceB; }
		}

		public HorizontalDistance MinimumDistance
		{
			get { return _MinimumDistance; }
		}
		#endregion

		#region METHODS
		/// <summary>
		/// Runs at the start of each calculation so outputs that the chosen case doesn't set read
		/// zero, not values from an earlier run. The A2 turn values are not cleared here because
		/// CalculateValues always recomputes them.
		/// </summary>
		private void ResetOutput()
		{
			_RadiusOfTurn_WP_A = new HorizontalDistance(0);
			_RadiusOfTurn_WP_B = new HorizontalDistance(0);

			_RateOfTurn_WP_A = 0;
			_RateOfTurn_WP_B = 0;

			_RollOutDistance = new HorizontalDistance(0);
			_RollInDistance = new HorizontalDistance(0);

			_TurnInitDistance_WP_A = new HorizontalDistance(0);
			_TurnInitDistance_WP_B = new HorizontalDistance(0);

			_MinimumSegmentLength = new HorizontalDistance(0);
			_MinimumDistance = new HorizontalDistance(0);

			_StabilizationDistanceA = new HorizontalDistance(0);
			_StabilizationDistanceB = new HorizontalDistance(0);
		}


		/// <summary>
		/// Tangent length of a fly-by turn, r·tan(θ/2). Example: r = 1000 m, θ = 90° gives tan 45°
		/// = 1, so 1000 m; θ = 50° gives about 466 m.
		/// </summary>
		public static HorizontalDistance FlybyTurnInitiationDistance(HorizontalDistance radiusOfTurn, Angle trackAngleChange)
		{
			// Reassigning the parameter leaves the caller's variable unchanged.
			trackAngleChange = 0.5 * trackAngleChange;

			return radiusOfTurn * Math.Tan(trackAngleChange.Radians);
		}

		/// <summary>
		/// Sums five legs of a fly-over turn: r1·sinθ, r1·cosθ·tan30°, r1·(1/sin30° −
		/// 2cosθ/sin60°), r2·tan15° and the fly-over roll distance, with the recovery angle fixed
		/// at 30°. Example at θ = 90°: cos is 0, so the first three terms give r1 + 0 + 2·r1 =
		/// 3·r1. Adding the last two gives 3·r1 + 0.268·r2 + roll.
		/// </summary>
		public static HorizontalDistance FlyoverMinimumTurnDistanceICAO(HorizontalDistance radiusOfTurn1, HorizontalDistance radiusOfTurn2, Speed tas, Angle trackAngleChange, bool isCatH)
		{
			HorizontalDistance result;

			HorizontalDistance dist1 = radiusOfTurn1 * Math.Sin(trackAngleChange.Radians);
			HorizontalDistance dist2 = radiusOfTurn1 * Math.Cos(trackAngleChange.Radians) * Math.Tan(Angle.DegreesToRadians(30));
			double m1 = 1 / Math.Sin(Angle.DegreesToRadians(30));
			double m2 = 2 * Math.Cos(trackAngleChange.Radians);
			double m3 = Math.Sin(Angle.DegreesToRadians(60));
			HorizontalDistance dist3 = radiusOfTurn1 * (m1 - m2 / m3);
			HorizontalDistance dist4 = radiusOfTurn2 * Math.Tan(Angle.DegreesToRadians(15));
			HorizontalDistance dist5 = RollInOutDistance(TurnPointWaypointTurnType.FlyOver, tas, isCatH);

			result = dist1 + dist2 + dist3 + dist4 + dist5;

			return result;
		}

		/// <summary>
		/// Same layout as the ICAO formula, but the recovery angle is a parameter and the recovery
		/// radius comes from the recovery bank angle. The two roll terms each scale one second of
		/// flight by a bank-derived amount plus the pilot delay.
		/// </summary>
		public static HorizontalDistance FlyoverMinimumTurnDistanceGP(HorizontalDistance radiusOfTurn, Speed tas, Angle trackAngleChange, Angle recoveryAngle, Angle angleOfBankInitialTurn, Angle angleOfBankRecoveryTurn, double pilotDelay)
		{
			HorizontalDistance result;

			double rateOfTurn = tas.RateOfTurn(angleOfBankRecoveryTurn);
			HorizontalDistance radiusOfTurnRecovery = tas.RadiusOfTurn(rateOfTurn);
			HorizontalDistance dist1 = radiusOfTurn * Math.Sin(trackAngleChange.Radians);
			HorizontalDistance dist2 = radiusOfTurn * Math.Cos(trackAngleChange.Radians) * Math.Tan(recoveryAngle.Radians);
			HorizontalDistance m1 = new HorizontalDistance(1 - Math.Cos(trackAngleChange.Radians) / Math.Cos(recoveryAngle.Radians));
			HorizontalDistance dist3 = radiusOfTurn * (m1 / Math.Sin(recoveryAngle.Radians));
			HorizontalDistance dist4 = radiusOfTurnRecovery * Math.Tan(recoveryAngle.Radians / 2);
			TimeSpan time = TimeSpan.FromSeconds(1);
			// Distance flown in one second at TAS; at the default 130 km/h this is about 36.1 m.
			Distance s = tas * time;	// [m]
			HorizontalDistance dist5 = (HorizontalDistance)(s * (double)((angleOfBankInitialTurn / 5) + (Angle)pilotDelay));
			HorizontalDistance dist6 = (HorizontalDistance)(s * (double)((angleOfBankRecoveryTurn / 5) + (Angle)pilotDelay));

			result = dist1 + dist2 + dist3 + dist4 + dist5 + dist6;

			return result;
		}

		/// <summary>
		/// Roll time is 3 s fly-by and 5 s fly-over for category H, otherwise 5 s and 10 s; any
		/// other waypoint type keeps zero time and returns zero. Example: 130 km/h × 5 s ≈ 180.6 m.
		/// </summary>
		public static HorizontalDistance RollInOutDistance(TurnPointWaypointTurnType wayPointType, Speed tas, bool isCatH)
		{
			TimeSpan rollTime = TimeSpan.Zero;
			if (isCatH)
			{
				if (wayPointType == TurnPointWaypointTurnType.FlyBy)
				{
					rollTime = TimeSpan.FromSeconds(3);
				}
				else if (wayPointType == TurnPointWaypointTurnType.FlyOver)
				{
					rollTime = TimeSpan.FromSeconds(5);
				}
			}
			else
			{
				if (wayPointType == TurnPointWaypointTurnType.FlyBy)
				{
					rollTime = TimeSpan.FromSeconds(5);
				}
				else if (wayPointType == TurnPointWaypointTurnType.FlyOver)
				{
					rollTime = TimeSpan.FromSeconds(10);
				}
			}

			return (HorizontalDistance)(tas * rollTime);
		}

		/// <summary>
		/// Takes the straight distance d, subtracts each turn's tangent length r·tan(a/2), and adds
		/// back half of each turn's arc, with the π/180 factor treating the angles as degrees.
		/// Example: d = 10000 m, r1 = r2 = 1000 m, a1 = a2 = 90° gives 10000 − 2000 + 1570.8 =
		/// 9570.8 m.
		/// </summary>
		public static HorizontalDistance GetTrackDistance(HorizontalDistance d, HorizontalDistance r1, HorizontalDistance r2, SimpleAngle a1, SimpleAngle a2)
		{
			HorizontalDistance result = (HorizontalDistance)"0";
			// With equal radii the first formula is the second one with r1 factored out, so both
			// branches agree.
			if (r1.Equals(r2))
			{
				result = d - r1 * (Math.Tan(a1.Radians / 2) + Math.Tan(a2.Radians / 2)) + Math.PI * r1 * (double)(a1 + a2) / 360;
			}
			else
			{
				result = d - r1 * Math.Tan(a1.Radians / 2) - r2 * Math.Tan(a2.Radians / 2) + r1 * (double)(a1 / 2) * (Math.PI / 180) + r2 * (double)(a2 / 2) * (Math.PI / 180);
			}

			return result;
		}

		#endregion

		#region PUBLIC_METHODS
		/// <summary>
		/// Applies specific drawing settings to the Tool.
		/// </summary>
		/// <param name="settings">The current DrawingSetting applied in a project.</param>
		public override void ApplySettings(DrawingSettings settings)
		{
			// Set from the project's measurement system.
			_IsMetric = settings.MeasurementSystem == MeasurementSystem.Metric;
			_Settings = settings;
		}

		#region Caluclate Values
		/// <summary>
		/// Recomputes all outputs from the current inputs. Only MinimumDistance is converted to
		/// drawing units at the end; the other outputs keep the units they were computed in.
		/// </summary>
		public void CalculateValues()
		{
			ResetOutput();
			// Overwrites the stored input, so after this call the property reads 50 for a smaller
			// entry (30° becomes 50°). Category H keeps smaller angles.
			if (_TrackAngleChangeIn.Value < 50 && !_IsCategoryH)
			{
				_TrackAngleChangeIn = 50;
			}

			if (_TrackAngleChangeOut.Value < 50 && !_IsCategoryH)
			{
				_TrackAngleChangeOut = 50;
			}

			//Turn conditions at arriving waypoint
			_RateOfTurn_WP_A = (SimpleAngle)_Tas.RateOfTurn(_AngleOfBank_WP_A);
			// A and B each use their own bank angle, so their radii differ when the bank angles
			// do.
			_RadiusOfTurn_WP_A = _Tas.RadiusOfTurn(_RateOfTurn_WP_A);

			// Fixed 15° bank, independent of AngleOfBank_WP_A.
			_RateOfTurn_WP_A2 = _Tas.RateOfTurn(15);
			_RadiusOfTurn_WP_A2 = _Tas.RadiusOfTurn(_RateOfTurn_WP_A2);

			//Turn conditions at departure waypoint
			_RateOfTurn_WP_B = (SimpleAngle)_Tas.RateOfTurn(_AngleOfBank_WP_B);
			_RadiusOfTurn_WP_B = _Tas.RadiusOfTurn(_RateOfTurn_WP_B);
			
			// There is no default branch; an unmatched transition type ends with all distances
			// zero.
			switch (_TransitionType)
			{
				case MinimumDistancesTransitionType.FlyBy_to_FlyBy_SameDirection:
					{
						_TurnInitDistance_WP_A = FlybyTurnInitiationDistance(_RadiusOfTurn_WP_A, _TrackAngleChangeIn);
						_TurnInitDistance_WP_B = FlybyTurnInitiationDistance(_RadiusOfTurn_WP_B, _TrackAngleChangeOut);
						
						// Same-direction fly-by turns add only the two tangent lengths, with no
						// roll distance.
						_MinimumDistance = _TurnInitDistance_WP_A + _TurnInitDistance_WP_B;

						_StabilizationDistanceA = _TurnInitDistance_WP_A;
						_StabilizationDistanceB = _TurnInitDistance_WP_B;
						break;
					}
				case MinimumDistancesTransitionType.FlyBy_to_FlyBy_OppDirection:
					{
						_TurnInitDistance_WP_A = FlybyTurnInitiationDistance(_RadiusOfTurn_WP_A, _TrackAngleChangeIn);
						_RollOutDistance = RollInOutDistance(TurnPointWaypointTurnType.FlyBy, _Tas, _IsCategoryH);
						// Opposite-direction turns add roll-out after A and roll-in before B to
						// the tangent lengths.
						_StabilizationDistanceA = _TurnInitDistance_WP_A + _RollOutDistance;	// [m]
						
						_TurnInitDistance_WP_B = FlybyTurnInitiationDistance(_RadiusOfTurn_WP_B, _TrackAngleChangeOut);
						_RollInDistance = RollInOutDistance(TurnPointWaypointTurnType.FlyBy, _Tas, _IsCategoryH);
						_StabilizationDistanceB = _TurnInitDistance_WP_B + _RollInDistance;	// [m]

						_MinimumDistance = _StabilizationDistanceA + _StabilizationDistanceB;
						break;
					}
				case MinimumDistancesTransitionType.FlyBy_to_FlyOver_FixedRadius:
					{
						_TurnInitDistance_WP_A = FlybyTurnInitiationDistance(_RadiusOfTurn_WP_A, _TrackAngleChangeIn);
						_RollOutDistance = RollInOutDistance(TurnPointWaypointTurnType.FlyBy, _Tas, _IsCategoryH);
						_StabilizationDistanceA = _TurnInitDistance_WP_A + _RollOutDistance;		// [m]
						// Zero is built in A's units so the sum keeps one unit.
						_StabilizationDistanceB = new HorizontalDistance(0, _StabilizationDistanceA.Units);			// [m]
						_MinimumDistance = _StabilizationDistanceA + _StabilizationDistanceB;		// [m]	
						break;
					}
				case MinimumDistancesTransitionType.FlyOver_to_FlyOver_FixedRadius:
					{
						// Both fly-over cases choose the GP or the ICAO formula with the same
						// arguments.
						if (_UseGPFormula)
						{
							_MinimumSegmentLength = FlyoverMinimumTurnDistanceGP(_RadiusOfTurn_WP_A, _Tas, _TrackAngleChangeIn, _RecoveryAngle, _AngleOfBank_WP_A, _RecoveryBankAngle, _PilotDelay);
						}
						else
						{
							_MinimumSegmentLength = FlyoverMinimumTurnDistanceICAO(_RadiusOfTurn_WP_A, _RadiusOfTurn_WP_A2, _Tas, _TrackAngleChangeIn, _IsCategoryH);
						}
						
						_StabilizationDistanceA = _MinimumSegmentLength;	// [m]
						_StabilizationDistanceB = new HorizontalDistance(0, _StabilizationDistanceA.Units);	// [m]
						_MinimumDistance = _StabilizationDistanceA + _StabilizationDistanceB;		// [m]
						break;
					}
				case MinimumDistancesTransitionType.FlyOver_to_FlyBy:
					{
						if (_UseGPFormula)
						{
							_MinimumSegmentLength = FlyoverMinimumTurnDistanceGP(_RadiusOfTurn_WP_A, _Tas, _TrackAngleChangeIn, _RecoveryAngle, _AngleOfBank_WP_A, _RecoveryBankAngle, _PilotDelay);
						}
						else
						{
							_MinimumSegmentLength = FlyoverMinimumTurnDistanceICAO(_RadiusOfTurn_WP_A, _RadiusOfTurn_WP_A2, _Tas, _TrackAngleChangeIn, _IsCategoryH);
						}

						_StabilizationDistanceA = _MinimumSegmentLength;	// [m]

						_TurnInitDistance_WP_B = FlybyTurnInitiationDistance(_RadiusOfTurn_WP_B, _TrackAngleChangeOut);
						_RollInDistance = RollInOutDistance(TurnPointWaypointTurnType.FlyBy, _Tas, _IsCategoryH);
						_StabilizationDistanceB = _TurnInitDistance_WP_B + _RollInDistance;	// [m]

						_MinimumDistance = _StabilizationDistanceA + _StabilizationDistanceB;		// [m]
						break;
					}
				// Only the B side contributes; A is zero in B's units.
				case MinimumDistancesTransitionType.FixedRadius_to_FlyBy:
					{
						_TurnInitDistance_WP_B = FlybyTurnInitiationDistance(_RadiusOfTurn_WP_B, _TrackAngleChangeOut);
						_RollInDistance = RollInOutDistance(TurnPointWaypointTurnType.FlyBy, _Tas, _IsCategoryH);
						_StabilizationDistanceB = _TurnInitDistance_WP_B + _RollInDistance;	// [m]
						_StabilizationDistanceA = new HorizontalDistance(0, _StabilizationDistanceB.Units);			// [m]
						_MinimumDistance = _StabilizationDistanceA + _StabilizationDistanceB;		// [m]
						break;
					}
			}

			// Converting the values to drawing units
			_MinimumDistance = _MinimumDistance.Convert(_Settings.DrawingUnits);
		}
		#endregion
		#endregion
	}
}
