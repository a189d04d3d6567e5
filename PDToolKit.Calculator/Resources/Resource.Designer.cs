#pragma warning disable 1591

namespace PDToolKit.Calculator {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public partial class Array {
			
			// aapt resource value: 0x7f060002
			public const int bankAngle_types = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int decimaldigits = 2131099651;
			
			// aapt resource value: 0x7f060000
			public const int drawer_items = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int wind_types = 2131099649;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f070001
			public const int PdtToolkitBlue = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int PdtToolkitGrey = 2131165186;
			
			// aapt resource value: 0x7f070000
			public const int PdtToolkitOrange = 2131165184;
			
			// aapt resource value: 0x7f070003
			public const int TableGridBackground = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int TableGridLines = 2131165188;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int action_other = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int action_search = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int asd = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int AstutePDCalculator = 2130837507;
			
			// aapt resource value: 0x7f02000d
			public const int collapse = 2130837517;
			
			// aapt resource value: 0x7f020004
			public const int drawer_shadow_dark = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int drawer_shadow_light = 2130837509;
			
			// aapt resource value: 0x7f02000e
			public const int DrkGrayCollapseDrawable = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int DrkGrayExpandDrawable = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int expand = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int expand_arrow = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int expand_arrow_2 = 2130837522;
			
			// aapt resource value: 0x7f020006
			public const int Greenup = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int ic_action_collapse = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int ic_action_expand = 2130837512;
			
			// aapt resource value: 0x7f020013
			public const int ic_drawer = 2130837523;
			
			// aapt resource value: 0x7f020009
			public const int ic_drawer_dark = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int ic_drawer_light = 2130837514;
			
			// aapt resource value: 0x7f020014
			public const int ic_error = 2130837524;
			
			// aapt resource value: 0x7f02000b
			public const int Icon = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int input_error = 2130837516;
			
			// aapt resource value: 0x7f020015
			public const int WarningSmall = 2130837525;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0a00db
			public const int action_settings = 2131362011;
			
			// aapt resource value: 0x7f0a00dc
			public const int btnCancel = 2131362012;
			
			// aapt resource value: 0x7f0a00dd
			public const int btnOk = 2131362013;
			
			// aapt resource value: 0x7f0a00a6
			public const int btnSkip = 2131361958;
			
			// aapt resource value: 0x7f0a00ac
			public const int btnTasCancel = 2131361964;
			
			// aapt resource value: 0x7f0a00ab
			public const int btnTasOk = 2131361963;
			
			// aapt resource value: 0x7f0a00b9
			public const int btnTurnRadiusCancel = 2131361977;
			
			// aapt resource value: 0x7f0a00b8
			public const int btnTurnRadiusOk = 2131361976;
			
			// aapt resource value: 0x7f0a00de
			public const int chkAircraftCatH = 2131362014;
			
			// aapt resource value: 0x7f0a0088
			public const int chkDmeDmeMoreThan2 = 2131361928;
			
			// aapt resource value: 0x7f0a0049
			public const int chkMinDistAircraftCatH = 2131361865;
			
			// aapt resource value: 0x7f0a00df
			public const int chkMoreThanTwoDme = 2131362015;
			
			// aapt resource value: 0x7f0a000d
			public const int chkUseWind = 2131361805;
			
			// aapt resource value: 0x7f0a00e0
			public const int chkWind = 2131362016;
			
			// aapt resource value: 0x7f0a0045
			public const int content_frame = 2131361861;
			
			// aapt resource value: 0x7f0a00e1
			public const int decdeg = 2131362017;
			
			// aapt resource value: 0x7f0a00e2
			public const int deg = 2131362018;
			
			// aapt resource value: 0x7f0a0044
			public const int drawer_layout = 2131361860;
			
			// aapt resource value: 0x7f0a000a
			public const int edtAirspeedBank = 2131361802;
			
			// aapt resource value: 0x7f0a0010
			public const int edtAirspeedTiming = 2131361808;
			
			// aapt resource value: 0x7f0a000f
			public const int edtAirspeedWind = 2131361807;
			
			// aapt resource value: 0x7f0a0005
			public const int edtAltitude = 2131361797;
			
			// aapt resource value: 0x7f0a00e3
			public const int edtAtt = 2131362019;
			
			// aapt resource value: 0x7f0a00e4
			public const int edtBankAngle = 2131362020;
			
			// aapt resource value: 0x7f0a00e5
			public const int edtBankAngleA = 2131362021;
			
			// aapt resource value: 0x7f0a00e6
			public const int edtBankAngleB = 2131362022;
			
			// aapt resource value: 0x7f0a00e7
			public const int edtBankTime = 2131362023;
			
			// aapt resource value: 0x7f0a00e8
			public const int edtCourseChange = 2131362024;
			
			// aapt resource value: 0x7f0a00e9
			public const int edtCourseChangeA = 2131362025;
			
			// aapt resource value: 0x7f0a00ea
			public const int edtCourseChangeB = 2131362026;
			
			// aapt resource value: 0x7f0a00eb
			public const int edtDiameter = 2131362027;
			
			// aapt resource value: 0x7f0a00ec
			public const int edtDistance = 2131362028;
			
			// aapt resource value: 0x7f0a00ed
			public const int edtDmeDmeAat = 2131362029;
			
			// aapt resource value: 0x7f0a0089
			public const int edtDmeDmeAltitude = 2131361929;
			
			// aapt resource value: 0x7f0a0014
			public const int edtDmeTolAltitude = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int edtDmeTolDmeElevation = 2131361813;
			
			// aapt resource value: 0x7f0a0013
			public const int edtDmeTolNominalDistance = 2131361811;
			
			// aapt resource value: 0x7f0a0018
			public const int edtDmeTolOutboundDistance = 2131361816;
			
			// aapt resource value: 0x7f0a0016
			public const int edtDmeTolRadiusOfTurn = 2131361814;
			
			// aapt resource value: 0x7f0a0029
			public const int edtEarLatBankEstTime = 2131361833;
			
			// aapt resource value: 0x7f0a0026
			public const int edtEarLatDistAtt = 2131361830;
			
			// aapt resource value: 0x7f0a0025
			public const int edtEarLatDistCourseChange = 2131361829;
			
			// aapt resource value: 0x7f0a0022
			public const int edtEarLatDistTas = 2131361826;
			
			// aapt resource value: 0x7f0a0027
			public const int edtEarLatDistTurnRadius = 2131361831;
			
			// aapt resource value: 0x7f0a0024
			public const int edtEarLatDistWind = 2131361828;
			
			// aapt resource value: 0x7f0a0028
			public const int edtEarLatPilotReaction = 2131361832;
			
			// aapt resource value: 0x7f0a00ee
			public const int edtElevation = 2131362030;
			
			// aapt resource value: 0x7f0a00ef
			public const int edtFtKm = 2131362031;
			
			// aapt resource value: 0x7f0a00f0
			public const int edtFtNm = 2131362032;
			
			// aapt resource value: 0x7f0a00f1
			public const int edtGlideSlope = 2131362033;
			
			// aapt resource value: 0x7f0a0032
			public const int edtGraCalDistance = 2131361842;
			
			// aapt resource value: 0x7f0a0034
			public const int edtGraCalHeight = 2131361844;
			
			// aapt resource value: 0x7f0a0036
			public const int edtGraCalPercentage = 2131361846;
			
			// aapt resource value: 0x7f0a003e
			public const int edtGraConFtKm = 2131361854;
			
			// aapt resource value: 0x7f0a003c
			public const int edtGraConFtNm = 2131361852;
			
			// aapt resource value: 0x7f0a0042
			public const int edtGraConMtKm = 2131361858;
			
			// aapt resource value: 0x7f0a0040
			public const int edtGraConMtNm = 2131361856;
			
			// aapt resource value: 0x7f0a0037
			public const int edtGraConPercent = 2131361847;
			
			// aapt resource value: 0x7f0a0039
			public const int edtGraConSlopeDeg = 2131361849;
			
			// aapt resource value: 0x7f0a003b
			public const int edtGraConSlopeRatio = 2131361851;
			
			// aapt resource value: 0x7f0a00f2
			public const int edtHeight = 2131362034;
			
			// aapt resource value: 0x7f0a0007
			public const int edtIas = 2131361799;
			
			// aapt resource value: 0x7f0a0006
			public const int edtIsa = 2131361798;
			
			// aapt resource value: 0x7f0a004e
			public const int edtMinDistBankAngleA = 2131361870;
			
			// aapt resource value: 0x7f0a0058
			public const int edtMinDistBankAngleB = 2131361880;
			
			// aapt resource value: 0x7f0a004c
			public const int edtMinDistCourseChangeA = 2131361868;
			
			// aapt resource value: 0x7f0a0056
			public const int edtMinDistCourseChangeB = 2131361878;
			
			// aapt resource value: 0x7f0a0048
			public const int edtMinDistTas = 2131361864;
			
			// aapt resource value: 0x7f0a00f3
			public const int edtMtKm = 2131362035;
			
			// aapt resource value: 0x7f0a00f4
			public const int edtMtNm = 2131362036;
			
			// aapt resource value: 0x7f0a00f5
			public const int edtNominalDistance = 2131362037;
			
			// aapt resource value: 0x7f0a00f6
			public const int edtObstacleHeight = 2131362038;
			
			// aapt resource value: 0x7f0a0060
			public const int edtOchGlidePath = 2131361888;
			
			// aapt resource value: 0x7f0a0061
			public const int edtOchHighestObstacle = 2131361889;
			
			// aapt resource value: 0x7f0a0062
			public const int edtOchRunwayElevation = 2131361890;
			
			// aapt resource value: 0x7f0a00f7
			public const int edtOutboundDistance = 2131362039;
			
			// aapt resource value: 0x7f0a00f8
			public const int edtPercent = 2131362040;
			
			// aapt resource value: 0x7f0a00f9
			public const int edtPilotTime = 2131362041;
			
			// aapt resource value: 0x7f0a00fa
			public const int edtRadiusA = 2131362042;
			
			// aapt resource value: 0x7f0a00fb
			public const int edtRadiusB = 2131362043;
			
			// aapt resource value: 0x7f0a00fc
			public const int edtRadiusOfTurn = 2131362044;
			
			// aapt resource value: 0x7f0a00fd
			public const int edtRunwayElevation = 2131362045;
			
			// aapt resource value: 0x7f0a00fe
			public const int edtSegmentLength = 2131362046;
			
			// aapt resource value: 0x7f0a00ff
			public const int edtSlopeDegree = 2131362047;
			
			// aapt resource value: 0x7f0a0100
			public const int edtSlopeRatio = 2131362048;
			
			// aapt resource value: 0x7f0a0101
			public const int edtTas = 2131362049;
			
			// aapt resource value: 0x7f0a00a7
			public const int edtTasAltitude = 2131361959;
			
			// aapt resource value: 0x7f0a00a9
			public const int edtTasIas = 2131361961;
			
			// aapt resource value: 0x7f0a00a8
			public const int edtTasIsa = 2131361960;
			
			// aapt resource value: 0x7f0a0102
			public const int edtTimings = 2131362050;
			
			// aapt resource value: 0x7f0a00ad
			public const int edtTrkDistSegmentLength = 2131361965;
			
			// aapt resource value: 0x7f0a00ae
			public const int edtTrkDistTurnAngleWPA = 2131361966;
			
			// aapt resource value: 0x7f0a00b0
			public const int edtTrkDistTurnAngleWPB = 2131361968;
			
			// aapt resource value: 0x7f0a00af
			public const int edtTrkDistTurnRadiusA = 2131361967;
			
			// aapt resource value: 0x7f0a00b1
			public const int edtTrkDistTurnRadiusB = 2131361969;
			
			// aapt resource value: 0x7f0a0103
			public const int edtTurnAngle = 2131362051;
			
			// aapt resource value: 0x7f0a0104
			public const int edtTurnAngleA = 2131362052;
			
			// aapt resource value: 0x7f0a0105
			public const int edtTurnAngleB = 2131362053;
			
			// aapt resource value: 0x7f0a0106
			public const int edtTurnRadius = 2131362054;
			
			// aapt resource value: 0x7f0a00b5
			public const int edtTurnRadiusBank = 2131361973;
			
			// aapt resource value: 0x7f0a00b3
			public const int edtTurnRadiusTas = 2131361971;
			
			// aapt resource value: 0x7f0a0107
			public const int edtTurnRate = 2131362055;
			
			// aapt resource value: 0x7f0a00bb
			public const int edtUcAngleDecDeg = 2131361979;
			
			// aapt resource value: 0x7f0a00be
			public const int edtUcAngleDeg = 2131361982;
			
			// aapt resource value: 0x7f0a00bf
			public const int edtUcAngleMin = 2131361983;
			
			// aapt resource value: 0x7f0a00bc
			public const int edtUcAngleRadians = 2131361980;
			
			// aapt resource value: 0x7f0a00c0
			public const int edtUcAngleSec = 2131361984;
			
			// aapt resource value: 0x7f0a00c4
			public const int edtUcDistanceFt = 2131361988;
			
			// aapt resource value: 0x7f0a00c1
			public const int edtUcDistanceKm = 2131361985;
			
			// aapt resource value: 0x7f0a00c3
			public const int edtUcDistanceM = 2131361987;
			
			// aapt resource value: 0x7f0a00c2
			public const int edtUcDistanceNm = 2131361986;
			
			// aapt resource value: 0x7f0a00c5
			public const int edtUcDistanceSm = 2131361989;
			
			// aapt resource value: 0x7f0a00c6
			public const int edtUcSpeedKph = 2131361990;
			
			// aapt resource value: 0x7f0a00c7
			public const int edtUcSpeedKts = 2131361991;
			
			// aapt resource value: 0x7f0a00c8
			public const int edtUcSpeedMs = 2131361992;
			
			// aapt resource value: 0x7f0a0108
			public const int edtV = 2131362056;
			
			// aapt resource value: 0x7f0a0109
			public const int edtv = 2131362057;
			
			// aapt resource value: 0x7f0a010a
			public const int edtVorDmeAat = 2131362058;
			
			// aapt resource value: 0x7f0a008f
			public const int edtVorDmeAltitude = 2131361935;
			
			// aapt resource value: 0x7f0a0090
			public const int edtVorDmeD1 = 2131361936;
			
			// aapt resource value: 0x7f0a0091
			public const int edtVorDmeD2 = 2131361937;
			
			// aapt resource value: 0x7f0a010b
			public const int edtWind = 2131362059;
			
			// aapt resource value: 0x7f0a00c9
			public const int edtWindSpiralAltitude = 2131361993;
			
			// aapt resource value: 0x7f0a00cf
			public const int edtWindSpiralBank = 2131361999;
			
			// aapt resource value: 0x7f0a00cb
			public const int edtWindSpiralIas = 2131361995;
			
			// aapt resource value: 0x7f0a00ca
			public const int edtWindSpiralIsa = 2131361994;
			
			// aapt resource value: 0x7f0a00d0
			public const int edtWindSpiralTurnAngle = 2131362000;
			
			// aapt resource value: 0x7f0a00cd
			public const int edtWindSpiralWind = 2131361997;
			
			// aapt resource value: 0x7f0a010c
			public const int edtwPsec = 2131362060;
			
			// aapt resource value: 0x7f0a010d
			public const int fragment_area = 2131362061;
			
			// aapt resource value: 0x7f0a010e
			public const int icaoTableHeader = 2131362062;
			
			// aapt resource value: 0x7f0a0002
			public const int imageView1 = 2131361794;
			
			// aapt resource value: 0x7f0a0046
			public const int left_drawer = 2131361862;
			
			// aapt resource value: 0x7f0a010f
			public const int min = 2131362063;
			
			// aapt resource value: 0x7f0a00ba
			public const int pager = 2131361978;
			
			// aapt resource value: 0x7f0a0110
			public const int radFindDistance = 2131362064;
			
			// aapt resource value: 0x7f0a0111
			public const int radFindHeight = 2131362065;
			
			// aapt resource value: 0x7f0a0112
			public const int radFindPercent = 2131362066;
			
			// aapt resource value: 0x7f0a0031
			public const int radGraCalDistance = 2131361841;
			
			// aapt resource value: 0x7f0a0033
			public const int radGraCalHeight = 2131361843;
			
			// aapt resource value: 0x7f0a0035
			public const int radGraCalPercentage = 2131361845;
			
			// aapt resource value: 0x7f0a0113
			public const int radGroup = 2131362067;
			
			// aapt resource value: 0x7f0a0114
			public const int radians = 2131362068;
			
			// aapt resource value: 0x7f0a0030
			public const int radioGroupGraCal = 2131361840;
			
			// aapt resource value: 0x7f0a0115
			public const int sec = 2131362069;
			
			// aapt resource value: 0x7f0a00da
			public const int settings = 2131362010;
			
			// aapt resource value: 0x7f0a0009
			public const int spnAirSpeedBankAngle = 2131361801;
			
			// aapt resource value: 0x7f0a000e
			public const int spnAirspeedWindTypes = 2131361806;
			
			// aapt resource value: 0x7f0a0116
			public const int spnAngleType = 2131362070;
			
			// aapt resource value: 0x7f0a0117
			public const int spnAngleTypes = 2131362071;
			
			// aapt resource value: 0x7f0a0118
			public const int spnBankAngleA = 2131362072;
			
			// aapt resource value: 0x7f0a0119
			public const int spnBankAngleB = 2131362073;
			
			// aapt resource value: 0x7f0a0084
			public const int spnBasicGnssFlightPhase = 2131361924;
			
			// aapt resource value: 0x7f0a0083
			public const int spnBasicGnssNavSpec = 2131361923;
			
			// aapt resource value: 0x7f0a011a
			public const int spnCriteria = 2131362074;
			
			// aapt resource value: 0x7f0a011b
			public const int spnDmeDmeFlightPhase = 2131362075;
			
			// aapt resource value: 0x7f0a011c
			public const int spnDmeDmeNavSpec = 2131362076;
			
			// aapt resource value: 0x7f0a0012
			public const int spnDmeTolCriteria = 2131361810;
			
			// aapt resource value: 0x7f0a0017
			public const int spnDmeTolTimings = 2131361815;
			
			// aapt resource value: 0x7f0a0021
			public const int spnEarLatDistWaypointType = 2131361825;
			
			// aapt resource value: 0x7f0a0023
			public const int spnEarLatDistWindTypes = 2131361827;
			
			// aapt resource value: 0x7f0a011d
			public const int spnFlightPhase = 2131362077;
			
			// aapt resource value: 0x7f0a004d
			public const int spnMinDistBankAngleA = 2131361869;
			
			// aapt resource value: 0x7f0a0057
			public const int spnMinDistBankAngleB = 2131361879;
			
			// aapt resource value: 0x7f0a0047
			public const int spnMinDistTransitionType = 2131361863;
			
			// aapt resource value: 0x7f0a011e
			public const int spnNavSpec = 2131362078;
			
			// aapt resource value: 0x7f0a011f
			public const int spnTimings = 2131362079;
			
			// aapt resource value: 0x7f0a0120
			public const int spnTransitionType = 2131362080;
			
			// aapt resource value: 0x7f0a00b4
			public const int spnTurnRadiusBankAngle = 2131361972;
			
			// aapt resource value: 0x7f0a0121
			public const int spnVorDmeAircraftCat = 2131362081;
			
			// aapt resource value: 0x7f0a008e
			public const int spnVorDmeAircraftCategory = 2131361934;
			
			// aapt resource value: 0x7f0a0122
			public const int spnWaypointType = 2131362082;
			
			// aapt resource value: 0x7f0a00ce
			public const int spnWindSpiralBankAngle = 2131361998;
			
			// aapt resource value: 0x7f0a00cc
			public const int spnWindSpiralWindTypes = 2131361996;
			
			// aapt resource value: 0x7f0a0123
			public const int spnWindType = 2131362083;
			
			// aapt resource value: 0x7f0a0124
			public const int spnWindTypes = 2131362084;
			
			// aapt resource value: 0x7f0a0125
			public const int tableIcao = 2131362085;
			
			// aapt resource value: 0x7f0a0004
			public const int tableLayout1 = 2131361796;
			
			// aapt resource value: 0x7f0a00bd
			public const int tableRow1 = 2131361981;
			
			// aapt resource value: 0x7f0a00a0
			public const int tblConstants = 2131361952;
			
			// aapt resource value: 0x7f0a008b
			public const int tblDmeDmeConstants = 2131361931;
			
			// aapt resource value: 0x7f0a002d
			public const int tblEarLatIcao = 2131361837;
			
			// aapt resource value: 0x7f0a0126
			public const int tblIcao = 2131362086;
			
			// aapt resource value: 0x7f0a0096
			public const int tblInterim = 2131361942;
			
			// aapt resource value: 0x7f0a005e
			public const int tblMinimumDistance = 2131361886;
			
			// aapt resource value: 0x7f0a0078
			public const int tblOchIcaoConstants = 2131361912;
			
			// aapt resource value: 0x7f0a0127
			public const int tblVorDmeConstants = 2131362087;
			
			// aapt resource value: 0x7f0a0128
			public const int tblVorDmeInterim = 2131362088;
			
			// aapt resource value: 0x7f0a004b
			public const int tblWaypointA = 2131361867;
			
			// aapt resource value: 0x7f0a0055
			public const int tblWaypointB = 2131361877;
			
			// aapt resource value: 0x7f0a00d4
			public const int tblWindSpiralIcao = 2131362004;
			
			// aapt resource value: 0x7f0a0003
			public const int textView1 = 2131361795;
			
			// aapt resource value: 0x7f0a0001
			public const int textView2 = 2131361793;
			
			// aapt resource value: 0x7f0a003d
			public const int textView3 = 2131361853;
			
			// aapt resource value: 0x7f0a003f
			public const int textView4 = 2131361855;
			
			// aapt resource value: 0x7f0a0041
			public const int textView5 = 2131361857;
			
			// aapt resource value: 0x7f0a0038
			public const int textView6 = 2131361848;
			
			// aapt resource value: 0x7f0a003a
			public const int textView7 = 2131361850;
			
			// aapt resource value: 0x7f0a0000
			public const int txtAboutNameVersion = 2131361792;
			
			// aapt resource value: 0x7f0a0011
			public const int txtAirspeedDistance = 2131361809;
			
			// aapt resource value: 0x7f0a000c
			public const int txtAirspeedTurnRadius = 2131361804;
			
			// aapt resource value: 0x7f0a000b
			public const int txtAirspeedTurnRate = 2131361803;
			
			// aapt resource value: 0x7f0a0129
			public const int txtAtt = 2131362089;
			
			// aapt resource value: 0x7f0a0086
			public const int txtBasicGnssAtt = 2131361926;
			
			// aapt resource value: 0x7f0a0087
			public const int txtBasicGnssHalfAW = 2131361927;
			
			// aapt resource value: 0x7f0a0085
			public const int txtBasicGnssXtt = 2131361925;
			
			// aapt resource value: 0x7f0a012a
			public const int txtConstants = 2131362090;
			
			// aapt resource value: 0x7f0a012b
			public const int txtDistanceC = 2131362091;
			
			// aapt resource value: 0x7f0a012c
			public const int txtDmeDmeAtt = 2131362092;
			
			// aapt resource value: 0x7f0a008d
			public const int txtDmeDmeBufferValue = 2131361933;
			
			// aapt resource value: 0x7f0a008a
			public const int txtDmeDmeConstants = 2131361930;
			
			// aapt resource value: 0x7f0a012d
			public const int txtDmeDmeHalfAw = 2131362093;
			
			// aapt resource value: 0x7f0a008c
			public const int txtDmeDmeSystemTolerance = 2131361932;
			
			// aapt resource value: 0x7f0a012e
			public const int txtDmeDmeXtt = 2131362094;
			
			// aapt resource value: 0x7f0a0019
			public const int txtDmeTol = 2131361817;
			
			// aapt resource value: 0x7f0a001e
			public const int txtDmeTolAircraftHeight = 2131361822;
			
			// aapt resource value: 0x7f0a012f
			public const int txtDmeTolerance = 2131362095;
			
			// aapt resource value: 0x7f0a001b
			public const int txtDmeTolGroundDistance = 2131361819;
			
			// aapt resource value: 0x7f0a001d
			public const int txtDmeTolHLimOutbound = 2131361821;
			
			// aapt resource value: 0x7f0a001c
			public const int txtDmeTolLimOutbound = 2131361820;
			
			// aapt resource value: 0x7f0a001a
			public const int txtDmeTolSlantRange = 2131361818;
			
			// aapt resource value: 0x7f0a001f
			public const int txtDmeTolTasPerSec = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int txtDmeTolvt = 2131361824;
			
			// aapt resource value: 0x7f0a0130
			public const int txtDta = 2131362096;
			
			// aapt resource value: 0x7f0a002e
			public const int txtEarLatDistanceC = 2131361838;
			
			// aapt resource value: 0x7f0a002f
			public const int txtEarLatDta = 2131361839;
			
			// aapt resource value: 0x7f0a002c
			public const int txtEarLatIcao = 2131361836;
			
			// aapt resource value: 0x7f0a002a
			public const int txtEarliestDistance = 2131361834;
			
			// aapt resource value: 0x7f0a0131
			public const int txtFtt = 2131362097;
			
			// aapt resource value: 0x7f0a0132
			public const int txtGroundDistance = 2131362098;
			
			// aapt resource value: 0x7f0a0133
			public const int txtHalfAw = 2131362099;
			
			// aapt resource value: 0x7f0a0134
			public const int txtHeaderWaypointA = 2131362100;
			
			// aapt resource value: 0x7f0a0135
			public const int txtHeaderWaypointB = 2131362101;
			
			// aapt resource value: 0x7f0a0136
			public const int txtHeight = 2131362102;
			
			// aapt resource value: 0x7f0a0137
			public const int txtHLimitingDistance = 2131362103;
			
			// aapt resource value: 0x7f0a0138
			public const int txtIcaoTableHeader = 2131362104;
			
			// aapt resource value: 0x7f0a002b
			public const int txtLatestDistance = 2131361835;
			
			// aapt resource value: 0x7f0a0139
			public const int txtLimitingDistance = 2131362105;
			
			// aapt resource value: 0x7f0a013a
			public const int txtMarginPressureA = 2131362106;
			
			// aapt resource value: 0x7f0a013b
			public const int txtMarginPressureB = 2131362107;
			
			// aapt resource value: 0x7f0a013c
			public const int txtMarginPressureC = 2131362108;
			
			// aapt resource value: 0x7f0a013d
			public const int txtMarginPressureD = 2131362109;
			
			// aapt resource value: 0x7f0a013e
			public const int txtMarginPressureH = 2131362110;
			
			// aapt resource value: 0x7f0a013f
			public const int txtMarginRadioA = 2131362111;
			
			// aapt resource value: 0x7f0a0140
			public const int txtMarginRadioB = 2131362112;
			
			// aapt resource value: 0x7f0a0141
			public const int txtMarginRadioC = 2131362113;
			
			// aapt resource value: 0x7f0a0142
			public const int txtMarginRadioD = 2131362114;
			
			// aapt resource value: 0x7f0a0143
			public const int txtMarginRadioH = 2131362115;
			
			// aapt resource value: 0x7f0a005c
			public const int txtMinDistRollInDistanceB = 2131361884;
			
			// aapt resource value: 0x7f0a0052
			public const int txtMinDistRollOutDistanceA = 2131361874;
			
			// aapt resource value: 0x7f0a0053
			public const int txtMinDistStabiliztionA = 2131361875;
			
			// aapt resource value: 0x7f0a005d
			public const int txtMinDistStabiliztionB = 2131361885;
			
			// aapt resource value: 0x7f0a0051
			public const int txtMinDistTurnInitDistA = 2131361873;
			
			// aapt resource value: 0x7f0a005b
			public const int txtMinDistTurnInitDistB = 2131361883;
			
			// aapt resource value: 0x7f0a004f
			public const int txtMinDistTurnRadiusA = 2131361871;
			
			// aapt resource value: 0x7f0a0059
			public const int txtMinDistTurnRadiusB = 2131361881;
			
			// aapt resource value: 0x7f0a0050
			public const int txtMinDistTurnRateA = 2131361872;
			
			// aapt resource value: 0x7f0a005a
			public const int txtMinDistTurnRateB = 2131361882;
			
			// aapt resource value: 0x7f0a004a
			public const int txtMinDistWypointA = 2131361866;
			
			// aapt resource value: 0x7f0a0054
			public const int txtMinDistWypointB = 2131361876;
			
			// aapt resource value: 0x7f0a005f
			public const int txtMinimumDistance = 2131361887;
			
			// aapt resource value: 0x7f0a0144
			public const int txtMinStabDistanceA = 2131362116;
			
			// aapt resource value: 0x7f0a0145
			public const int txtMinStabDistanceB = 2131362117;
			
			// aapt resource value: 0x7f0a0077
			public const int txtOchIcaoConstants = 2131361911;
			
			// aapt resource value: 0x7f0a0065
			public const int txtOchPressureA = 2131361893;
			
			// aapt resource value: 0x7f0a007a
			public const int txtOchPressureAltA = 2131361914;
			
			// aapt resource value: 0x7f0a007c
			public const int txtOchPressureAltB = 2131361916;
			
			// aapt resource value: 0x7f0a007e
			public const int txtOchPressureAltC = 2131361918;
			
			// aapt resource value: 0x7f0a0080
			public const int txtOchPressureAltD = 2131361920;
			
			// aapt resource value: 0x7f0a0082
			public const int txtOchPressureAltH = 2131361922;
			
			// aapt resource value: 0x7f0a0069
			public const int txtOchPressureB = 2131361897;
			
			// aapt resource value: 0x7f0a006d
			public const int txtOchPressureC = 2131361901;
			
			// aapt resource value: 0x7f0a0071
			public const int txtOchPressureD = 2131361905;
			
			// aapt resource value: 0x7f0a0075
			public const int txtOchPressureH = 2131361909;
			
			// aapt resource value: 0x7f0a0066
			public const int txtOchPressureMarginA = 2131361894;
			
			// aapt resource value: 0x7f0a006a
			public const int txtOchPressureMarginB = 2131361898;
			
			// aapt resource value: 0x7f0a006e
			public const int txtOchPressureMarginC = 2131361902;
			
			// aapt resource value: 0x7f0a0072
			public const int txtOchPressureMarginD = 2131361906;
			
			// aapt resource value: 0x7f0a0076
			public const int txtOchPressureMarginH = 2131361910;
			
			// aapt resource value: 0x7f0a0063
			public const int txtOchRadioA = 2131361891;
			
			// aapt resource value: 0x7f0a0079
			public const int txtOchRadioAltA = 2131361913;
			
			// aapt resource value: 0x7f0a007b
			public const int txtOchRadioAltB = 2131361915;
			
			// aapt resource value: 0x7f0a007d
			public const int txtOchRadioAltC = 2131361917;
			
			// aapt resource value: 0x7f0a007f
			public const int txtOchRadioAltD = 2131361919;
			
			// aapt resource value: 0x7f0a0081
			public const int txtOchRadioAltH = 2131361921;
			
			// aapt resource value: 0x7f0a0067
			public const int txtOchRadioB = 2131361895;
			
			// aapt resource value: 0x7f0a006b
			public const int txtOchRadioC = 2131361899;
			
			// aapt resource value: 0x7f0a006f
			public const int txtOchRadioD = 2131361903;
			
			// aapt resource value: 0x7f0a0073
			public const int txtOchRadioH = 2131361907;
			
			// aapt resource value: 0x7f0a0064
			public const int txtOchRadioMarginA = 2131361892;
			
			// aapt resource value: 0x7f0a0068
			public const int txtOchRadioMarginB = 2131361896;
			
			// aapt resource value: 0x7f0a006c
			public const int txtOchRadioMarginC = 2131361900;
			
			// aapt resource value: 0x7f0a0070
			public const int txtOchRadioMarginD = 2131361904;
			
			// aapt resource value: 0x7f0a0074
			public const int txtOchRadioMarginH = 2131361908;
			
			// aapt resource value: 0x7f0a0146
			public const int txtPressureA = 2131362118;
			
			// aapt resource value: 0x7f0a0147
			public const int txtPressureAltA = 2131362119;
			
			// aapt resource value: 0x7f0a0148
			public const int txtPressureAltB = 2131362120;
			
			// aapt resource value: 0x7f0a0149
			public const int txtPressureAltC = 2131362121;
			
			// aapt resource value: 0x7f0a014a
			public const int txtPressureAltD = 2131362122;
			
			// aapt resource value: 0x7f0a014b
			public const int txtPressureAltH = 2131362123;
			
			// aapt resource value: 0x7f0a014c
			public const int txtPressureB = 2131362124;
			
			// aapt resource value: 0x7f0a014d
			public const int txtPressureC = 2131362125;
			
			// aapt resource value: 0x7f0a014e
			public const int txtPressureD = 2131362126;
			
			// aapt resource value: 0x7f0a014f
			public const int txtPressureH = 2131362127;
			
			// aapt resource value: 0x7f0a0150
			public const int txtRadioA = 2131362128;
			
			// aapt resource value: 0x7f0a0151
			public const int txtRadioAltA = 2131362129;
			
			// aapt resource value: 0x7f0a0152
			public const int txtRadioAltB = 2131362130;
			
			// aapt resource value: 0x7f0a0153
			public const int txtRadioAltC = 2131362131;
			
			// aapt resource value: 0x7f0a0154
			public const int txtRadioAltD = 2131362132;
			
			// aapt resource value: 0x7f0a0155
			public const int txtRadioAltH = 2131362133;
			
			// aapt resource value: 0x7f0a0156
			public const int txtRadioB = 2131362134;
			
			// aapt resource value: 0x7f0a0157
			public const int txtRadioC = 2131362135;
			
			// aapt resource value: 0x7f0a0158
			public const int txtRadioD = 2131362136;
			
			// aapt resource value: 0x7f0a0159
			public const int txtRadioH = 2131362137;
			
			// aapt resource value: 0x7f0a015a
			public const int txtRadiusOfTurnA = 2131362138;
			
			// aapt resource value: 0x7f0a015b
			public const int txtRadiusOfTurnB = 2131362139;
			
			// aapt resource value: 0x7f0a015c
			public const int txtRateOfTurnA = 2131362140;
			
			// aapt resource value: 0x7f0a015d
			public const int txtRateOfTurnB = 2131362141;
			
			// aapt resource value: 0x7f0a015e
			public const int txtRollInDistanceB = 2131362142;
			
			// aapt resource value: 0x7f0a015f
			public const int txtRollOutDistanceA = 2131362143;
			
			// aapt resource value: 0x7f0a0160
			public const int txtSlantRange = 2131362144;
			
			// aapt resource value: 0x7f0a0008
			public const int txtTas = 2131361800;
			
			// aapt resource value: 0x7f0a0161
			public const int txtTasPerSec = 2131362145;
			
			// aapt resource value: 0x7f0a00aa
			public const int txtTasTas = 2131361962;
			
			// aapt resource value: 0x7f0a0162
			public const int txtTrd = 2131362146;
			
			// aapt resource value: 0x7f0a00b2
			public const int txtTrkDist = 2131361970;
			
			// aapt resource value: 0x7f0a0163
			public const int txtTurnInitDistanceA = 2131362147;
			
			// aapt resource value: 0x7f0a0164
			public const int txtTurnInitDistanceB = 2131362148;
			
			// aapt resource value: 0x7f0a0165
			public const int txtTurnRadius = 2131362149;
			
			// aapt resource value: 0x7f0a00b6
			public const int txtTurnRadiusRadius = 2131361974;
			
			// aapt resource value: 0x7f0a00b7
			public const int txtTurnRadiusRate = 2131361975;
			
			// aapt resource value: 0x7f0a0166
			public const int txtTurnRate = 2131362150;
			
			// aapt resource value: 0x7f0a0167
			public const int txtVersion = 2131362151;
			
			// aapt resource value: 0x7f0a009e
			public const int txtVorDmeADT = 2131361950;
			
			// aapt resource value: 0x7f0a009d
			public const int txtVorDmeAVT = 2131361949;
			
			// aapt resource value: 0x7f0a0093
			public const int txtVorDmeAtt = 2131361939;
			
			// aapt resource value: 0x7f0a00a2
			public const int txtVorDmeBV = 2131361954;
			
			// aapt resource value: 0x7f0a0168
			public const int txtVorDmeBv = 2131362152;
			
			// aapt resource value: 0x7f0a009f
			public const int txtVorDmeConstants = 2131361951;
			
			// aapt resource value: 0x7f0a0099
			public const int txtVorDmeD = 2131361945;
			
			// aapt resource value: 0x7f0a009c
			public const int txtVorDmeDT = 2131361948;
			
			// aapt resource value: 0x7f0a0097
			public const int txtVorDmeDTT = 2131361943;
			
			// aapt resource value: 0x7f0a0169
			public const int txtVorDmeDtt = 2131362153;
			
			// aapt resource value: 0x7f0a00a3
			public const int txtVorDmeFTT = 2131361955;
			
			// aapt resource value: 0x7f0a016a
			public const int txtVorDmeFtt = 2131362154;
			
			// aapt resource value: 0x7f0a0094
			public const int txtVorDmeHalfAW = 2131361940;
			
			// aapt resource value: 0x7f0a016b
			public const int txtVorDmeHalfAw = 2131362155;
			
			// aapt resource value: 0x7f0a0095
			public const int txtVorDmeInterim = 2131361941;
			
			// aapt resource value: 0x7f0a0098
			public const int txtVorDmeRadioHorizon = 2131361944;
			
			// aapt resource value: 0x7f0a00a1
			public const int txtVorDmeST = 2131361953;
			
			// aapt resource value: 0x7f0a016c
			public const int txtVorDmeSt = 2131362156;
			
			// aapt resource value: 0x7f0a00a4
			public const int txtVorDmeSystemAccuracy = 2131361956;
			
			// aapt resource value: 0x7f0a009a
			public const int txtVorDmeTheta = 2131361946;
			
			// aapt resource value: 0x7f0a009b
			public const int txtVorDmeVT = 2131361947;
			
			// aapt resource value: 0x7f0a0092
			public const int txtVorDmeXtt = 2131361938;
			
			// aapt resource value: 0x7f0a016d
			public const int txtVt = 2131362157;
			
			// aapt resource value: 0x7f0a00d2
			public const int txtWindSpiralE = 2131362002;
			
			// aapt resource value: 0x7f0a00d1
			public const int txtWindSpiralECaption = 2131362001;
			
			// aapt resource value: 0x7f0a00d3
			public const int txtWindSpiralIcao = 2131362003;
			
			// aapt resource value: 0x7f0a00d6
			public const int txtWindSpiralTurnRadius = 2131362006;
			
			// aapt resource value: 0x7f0a00d5
			public const int txtWindSpiralTurnRate = 2131362005;
			
			// aapt resource value: 0x7f0a00d7
			public const int txtWindSpiralV = 2131362007;
			
			// aapt resource value: 0x7f0a00d9
			public const int txtWindSpiralWindPerSec = 2131362009;
			
			// aapt resource value: 0x7f0a00d8
			public const int txtWindSpiralv = 2131362008;
			
			// aapt resource value: 0x7f0a016e
			public const int txtXtt = 2131362158;
			
			// aapt resource value: 0x7f0a016f
			public const int uom_ft = 2131362159;
			
			// aapt resource value: 0x7f0a0170
			public const int uom_km = 2131362160;
			
			// aapt resource value: 0x7f0a0171
			public const int uom_knots = 2131362161;
			
			// aapt resource value: 0x7f0a0172
			public const int uom_kph = 2131362162;
			
			// aapt resource value: 0x7f0a0173
			public const int uom_mps = 2131362163;
			
			// aapt resource value: 0x7f0a0174
			public const int uom_mt = 2131362164;
			
			// aapt resource value: 0x7f0a0175
			public const int uom_nm = 2131362165;
			
			// aapt resource value: 0x7f0a0176
			public const int uom_sm = 2131362166;
			
			// aapt resource value: 0x7f0a0043
			public const int webHome = 2131361859;
			
			// aapt resource value: 0x7f0a00a5
			public const int webSplash = 2131361957;
			
			// aapt resource value: 0x7f0a0177
			public const int webView = 2131362167;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int About = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Airspeed = 2130903041;
			
			// aapt resource value: 0x7f030019
			public const int angleconversion = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int CalcAbout = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int CalcAirspeed = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int CalcGradientCalculations = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int CalcGradientConversions = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int CalcRnavBasicGnss = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int CalculateTas = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int distanceconversions = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int DmeTolerance = 2130903073;
			
			// aapt resource value: 0x7f030002
			public const int DmeToleranceSlantRange = 2130903042;
			
			// aapt resource value: 0x7f030022
			public const int drawer_list_item = 2130903074;
			
			// aapt resource value: 0x7f030003
			public const int DrawerListItem = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int EarliestLatestDistance = 2130903044;
			
			// aapt resource value: 0x7f030023
			public const int fragment_rnav_dmedme = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int fragment_rnav_tabview = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int fragment_rnav_vordme = 2130903077;
			
			// aapt resource value: 0x7f030005
			public const int Gradient = 2130903045;
			
			// aapt resource value: 0x7f030026
			public const int gradient = 2130903078;
			
			// aapt resource value: 0x7f030006
			public const int GradientCalculations = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int GradientConversions = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int Home = 2130903048;
			
			// aapt resource value: 0x7f030027
			public const int HomeFragment = 2130903079;
			
			// aapt resource value: 0x7f030009
			public const int Main = 2130903049;
			
			// aapt resource value: 0x7f030028
			public const int main = 2130903080;
			
			// aapt resource value: 0x7f03000a
			public const int MinimumDistance = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int Och = 2130903051;
			
			// aapt resource value: 0x7f030029
			public const int OCH = 2130903081;
			
			// aapt resource value: 0x7f03000c
			public const int Rnav = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int RnavBasicGnss = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int RnavDmeDme = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int RnavVorDme = 2130903055;
			
			// aapt resource value: 0x7f03002a
			public const int speedconversions = 2130903082;
			
			// aapt resource value: 0x7f030010
			public const int SplashNews = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int Tas = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int TrackDistance = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int TurnRadiusRate = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int UnitConversion = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int UnitConversionAngle = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int UnitConversionDistance = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int UnitConversionSpeed = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int WindSpiral = 2130903064;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f090001
			public const int activity_main_actions = 2131296257;
			
			// aapt resource value: 0x7f090000
			public const int SettingsMenu = 2131296256;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f050008
			public const int About = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int AboutAsd = 2131034121;
			
			// aapt resource value: 0x7f050012
			public const int AngleDegreesDecDigits = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int AngleSecondsDecDigits = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int drawer_close = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int drawer_open = 2131034133;
			
			// aapt resource value: 0x7f05000f
			public const int HorizontalLargeDecDigits = 2131034127;
			
			// aapt resource value: 0x7f05000e
			public const int HorizontalSmallDecDigits = 2131034126;
			
			// aapt resource value: 0x7f05000b
			public const int HorizontalUnit = 2131034123;
			
			// aapt resource value: 0x7f050016
			public const int pref_def_angle_Degree = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int pref_def_angle_Second = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int pref_def_distanceLargeUnits = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int pref_def_distanceSmallUnits = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int pref_def_speed = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int pref_def_unitBasedHorizontalDistance = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public const int pref_def_unitBasedSpeed = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int pref_def_unitBasedVerticalDistance = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int pref_def_vertical = 2131034142;
			
			// aapt resource value: 0x7f050011
			public const int SpeedDecDigits = 2131034129;
			
			// aapt resource value: 0x7f05000d
			public const int SpeedUnit = 2131034125;
			
			// aapt resource value: 0x7f05001f
			public const int splash_news_url = 2131034143;
			
			// aapt resource value: 0x7f050010
			public const int VerticalDecDigits = 2131034128;
			
			// aapt resource value: 0x7f05000c
			public const int VerticalUnit = 2131034124;
			
			// aapt resource value: 0x7f050001
			public const int app_name = 2131034113;
			
			// aapt resource value: 0x7f050003
			public const int drawerClose = 2131034115;
			
			// aapt resource value: 0x7f050002
			public const int drawerOpen = 2131034114;
			
			// aapt resource value: 0x7f050000
			public const int hello = 2131034112;
			
			// aapt resource value: 0x7f05000a
			public const int pdtNewsUrl = 2131034122;
			
			// aapt resource value: 0x7f050005
			public const int tag_HorizontalDistance = 2131034117;
			
			// aapt resource value: 0x7f050007
			public const int tag_Numeric = 2131034119;
			
			// aapt resource value: 0x7f050006
			public const int tag_Speed = 2131034118;
			
			// aapt resource value: 0x7f050004
			public const int tag_VerticalDistance = 2131034116;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f080001
			public const int CalculatedValueFontStyle = 2131230721;
			
			// aapt resource value: 0x7f080003
			public const int DialogBoxStyle = 2131230723;
			
			// aapt resource value: 0x7f080000
			public const int HeadingFontStyle = 2131230720;
			
			// aapt resource value: 0x7f080002
			public const int TableRowStyle = 2131230722;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Xml {
			
			// aapt resource value: 0x7f040000
			public const int Preferences = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int preferences = 2130968577;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
