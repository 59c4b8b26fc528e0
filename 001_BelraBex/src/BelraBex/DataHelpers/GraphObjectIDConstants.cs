using System;

namespace BelraBex.DataHelpers
{
	/// <summary>
	/// Graph Object constants
	/// </summary>
	internal struct GraphObjectIDConstants
	{

		// Chart Background
		public const int CHART_BACKGROUND = 1;

		// Chart Frame
		public const int CHART_FRAME = 2;

		// Chart Footnote
		public const int CHART_FOOTNOTE = 3;

		// Chart Subtitle
		public const int CHART_SUBTITLE = 4;

		// Chart Title
		public const int CHART_TITLE = 5;

		// Legend Frame
		public const int CHART_LEGEND = 6;

		// Legend Line
		public const int CHART_LEGEND_LINE = 7;

		// Legend Marker
		public const int CHART_LEGEND_MARKER = 8;

		// Legend Text
		public const int CHART_LEGEND_TEXT = 9;

		// Chart Curve
		public const int CHART_CURVE = 257;

		// Data Line
		public const int CHART_DATA_LINE = 258;

		// Data Label
		public const int CHART_DATALABEL = 260;

		// Diverging Bar end Bar
		public const int CHART_DIV_BIPOLAR = 261;

		// 3D Error Bar
		public const int CHART_ERROR_BAR = 262;

		// Y(X) Exponential Trendline
		public const int CHART_LINEAR_EXP = 263;

		// Y(X) Linear Trendline
		public const int CHART_LINEAR_LINE = 264;

		// Logarithmic Trendline
		public const int CHART_LINEAR_LOG = 265;

		// Natural Log Trendline
		public const int CHART_LINEAR_NATLOG = 266;

		// Y(X) Polynomial Trendline
		public const int CHART_LINEAR_POLY = 267;

		// Y(X) Linear Trendline text
		public const int CHART_LINEAR_TEXT = 268;

		// Mean Line
		public const int CHART_MEAN_LINE = 269;

		// Avg Line
		public const int CHART_AVG_LINE = 270;

		// Category(X) Axis Body
		public const int CATEGORY_AXIS_BODY = 271;

		// Category(X) Axis
		public const int CATEGORY_AXIS = 272;

		// Category(X) Axis Major Gridline
		public const int CATEGORY_AXIS_MAJOR = 273;

		// Category(X) Axis Minor Gridline
		public const int CATEGORY_AXIS_MINOR = 274;

		// Category(X) Axis Super Gridline
		public const int CATEGORY_AXIS_SUPER = 275;

		// Chart Riser
		public const int CHART_RISER = 286;

		// Chart Riser Shadow
		public const int CHART_RISER_SHADOW = 287;

		// Standard Deviation Line
		public const int CHART_STD_DEV_LINE = 288;

		// Value(X) Axis Body
		public const int VALUEX_AXIS_BODY = 289;

		// Value(X) Axis
		public const int VALUEX_AXIS = 290;

		// Value(X) Axis Major Gridline
		public const int VALUEX_AXIS_MAJOR = 291;

		// Value(X) Axis Minor Gridline
		public const int VALUEX_AXIS_MINOR = 292;

		// Category(X) Axis Title
		public const int CATEGORY_AXIS_TITLE = 293;

		// Value(X) Axis Baseline
		public const int VALUEX_AXIS_ZERO = 294;

		// Value(Y)  Body
		public const int VALUEY_AXIS_BODY = 295;

		// Value(Y) Axis
		public const int PRIMARY_AXIS = 296;

		// Value(Y) Axis Major Gridline
		public const int VALUEY_AXIS_MAJOR = 297;

		// Value(Y) Axis Minor Gridline
		public const int VALUEY_AXIS_MINOR = 298;

		// Value(Y) Axis Title
		public const int PRIMARY_AXIS_TITLE = 299;

		// Value(Y) Axis Baseline
		public const int VALUEY_AXIS_ZERO = 300;

		// Value(Y2) Axis Body
		public const int VALUEY2_AXIS_BODY = 301;

		// Value(Y2) Axis
		public const int SECONDARY_AXIS = 302;

		// Value(Y2) Axis Major Gridline
		public const int VALUEY2_AXIS_MAJOR = 303;

		// Value(Y2) Axis Minor Gridline
		public const int VALUEY2_AXIS_MINOR = 304;

		// Value(Y2) Axis Title
		public const int SECONDARY_AXIS_TITLE = 305;

		// Value(Y2) Axis Baseline
		public const int VALUEY2_AXIS_ZERO = 306;

		// OBP Median
		public const int OBP_MEDIAN = 330;

		// OBP Stem
		public const int OBP_STEM = 331;

		// OBP Tail
		public const int OBP_TAIL = 332;

		//Pie feeler line
		public const int PIE_FEELER_LINE = 337;

		// Pie feeler line label
		public const int PIE_FEELER_LINE_LABEL = 338;

		// Pie group label
		public const int PIE_GROUP_LABEL = 339;

		// Pie ring label
		public const int PIE_RING_LABEL = 340;

		//Pie Slice
		public const int PIE_SLICE = 341;

		//Pie Slice crust
		public const int PIE_SLICE_CRUST = 342;

		//Pie slice face
		public const int PIE_SLICE_FACE = 343;

		//Pie Slice ring
		public const int PIE_SLICE_RING = 344;

		// Radar Circles
		public const int POLAR_AXIS_CIRCLES = 346;

		// Radar Labels
		public const int POLAR_AXIS_LABELS = 347;

		//Radar Lines
		public const int POLAR_AXIS_LINES = 348;

		//Radar Thick
		public const int POLAR_AXIS_THICK = 349;

		//Bubble quad reference line
		public const int BUBBLE_QUAD_LINE = 363;

		//Meter label [index 0] 
		public const int MD_LABEL0 = 364;

		//Meter label [index 1] 
		public const int MD_LABEL1 = 365;

		//Meter label [index 2] 
		public const int MD_LABEL2 = 366;

		//Meter label [index 3] 
		public const int MD_LABEL3 = 367;

		//Meter label [index 4] 
		public const int MD_LABEL4 = 368;

		//Meter label [index 5] 
		public const int MD_LABEL5 = 369;

		//Meter label [index 6] 
		public const int MD_LABEL6 = 370;

		//Meter label [index 7] 
		public const int MD_LABEL7 = 371;

		//Meter label [index 8] 
		public const int MD_LABEL8 = 372;

		//Meter label [index 9] 
		public const int MD_LABEL9 = 373;

		//Meter label [index 10] 
		public const int MD_LABEL10 = 374;

		//Meter label [index 11] 
		public const int MD_LABEL11 = 375;

		//Meter label [index 12] 
		public const int MD_LABEL12 = 376;

		//Meter label [index 13] 
		public const int MD_LABEL13 = 377;

		//Meter label [index 14] 
		public const int MD_LABEL14 = 378;

		//Meter label [index 15] 
		public const int MD_LABEL15 = 379;

		//Meter label [index 16] 
		public const int MD_LABEL16 = 380;

		//Meter label [index 17] 
		public const int MD_LABEL17 = 381;

		//Meter label [index 18] 
		public const int MD_LABEL18 = 382;

		//Meter label [index 19] 
		public const int MD_LABEL19 = 383;

		//Meter label [index 20] 
		public const int MD_LABEL20 = 384;

		//Meter label [index 21] 
		public const int MD_LABEL21 = 385;

		//Meter label [index 22] 
		public const int MD_LABEL22 = 386;

		//Meter label [index 23] 
		public const int MD_LABEL23 = 387;

		//Meter label [index 24] 
		public const int MD_LABEL24 = 388;

		//Meter label [index 25] 
		public const int MD_LABEL25 = 389;

		//Meter label [index 26] 
		public const int MD_LABEL26 = 390;

		//Meter label [index 27] 
		public const int MD_LABEL27 = 391;

		//Meter label [index 28] 
		public const int MD_LABEL28 = 392;

		//Meter label [index 29] 
		public const int MD_LABEL29 = 393;

		//Meter label [index 30] 
		public const int MD_LABEL30 = 394;

		//Meter label [index 31] 
		public const int MD_LABEL31 = 395;

		//Chart Riser
		public const int RISER2 = 396;

		//Chart Riser Shadow
		public const int RISER3 = 397;

		//Series Title
		public const int SERIES_TITLE = 398;

		//Connect stack line
		public const int CONNECT_STACK_LINE = 399;

		//Pie Value Label
		public const int PIE_LABEL_VALUE = 418;

		// Gauge
		public const int GAUGE = 444;

		//Gauge Title
		public const int GAUGE_TITLE = 450;

		// Gauge Range
		public const int GAUGE_RANGE = 451;

		// Series Axis
		public const int SERIES_AXIS = 512;

		//Column Header Box
		public const int COL_HEADER_BOX = 514;

		// Series Axis Title
		public const int SERIES_AXIS_TITLE_3D = 515;

		//Column Title Box
		public const int COL_TITLE_BOX = 517;

		// Data Label Box
		public const int DATA_LABEL_BOX = 519;

		// Chart 3D Floor
		public const int CHART_3D_FLOOR1 = 521;

		// Chart 3D Floor
		public const int CHART_3D_FLOOR2 = 522;

		// Chart 3D Floor
		public const int CHART_3D_FLOOR3 = 523;

		// Chart 3D Frame Grid X
		public const int CHART_3D_FRAMEGRIDX = 524;

		// Chart 3D Frame Grid Y
		public const int CHART_3D_FRAMEGRIDY = 525;

		// Chart 3D Frame Grid Z
		public const int CHART_3D_FRAMEGRIDZ = 526;

		// Chart 3D Last Riser Face
		public const int CHART_3D_LAST_RISER_FACE = 527;

		// Chart 3D Leftwall
		public const int CHART_3D_LEFTWALL1 = 528;

		// Chart 3D Leftwall
		public const int CHART_3D_LEFTWALL2 = 529;

		// Chart 3D Leftwall
		public const int CHART_3D_LEFTWALL3 = 530;

		// Primary Axis 3D
		public const int PRIMARY_AXIS_3D = 531; 

		// Primary Axis 3D Box
		public const int CHART_3D_PRIMARY_AXIS_BOX = 533;

		// Chart 3D Title
		public const int CHART_3D_TITLE = 534;

		// Chart 3D Title Box
		public const int CHART_3D_TITLE_BOX = 536;

		// Chart 3D Rightwall
		public const int CHART_3D_RIGHTWALL1 = 537;

		// Chart 3D Rightwall
		public const int CHART_3D_RIGHTWALL2 = 538;

		// Chart 3D Rightwall
		public const int CHART_3D_RIGHTWALL3 = 539;
		
		// Chart 3D Riser Face
		public const int CHART_3D_RISERFACE1 = 540;

		// Chart 3D Riser Face
		public const int CHART_3D_RISERFACE2 = 541;

		// Chart 3D Riser Face
		public const int CHART_3D_RISERFACE3 = 542;

		// Chart 3D Riser Face
		public const int CHART_3D_RISERFACE4 = 543;

		// Chart 3D Riser Face
		public const int CHART_3D_RISERFACE5 = 544;

		// Chart 3D Riser Face
		public const int CHART_3D_RISERFACE6 = 545;

		// Chart 3D Riser Face
		public const int CHART_3D_RISERFACE7 = 546;

		// Chart 3D Riser Face
		public const int CHART_3D_RISERFACE8 = 547;

		// Chart 3D Riser Face
		public const int CHART_3D_RISERFACE9 = 548;

		// Chart 3D Riser Grid X
		public const int CHART_3D_RISERGRIDX = 549;

		// Chart 3D Riser Grid Y
		public const int CHART_3D_RISERGRIDY = 550;

		// Chart 3D Riser Grid Z
		public const int CHART_3D_RISERGRIDZ = 551;

		// Category Axis 3D
		public const int CATEGORY_AXIS_3D = 552;

		// Category Axis 3D Box
		public const int CATEGORY_AXIS_3D_BOX = 554;

		// Category Axis Title 3D
		public const int CATEGORY_AXIS_TITLE_3D = 555;

		// Category Axis Title 3D Box
		public const int CATEGORY_AXIS_TITLE_3D_BOX = 557;

		// Secondary Axis 3D
		public const int SECONDARY_AXIS_3D = 558;

		// Value Axis 3D Box
		public const int RY_AXIS_3D_BOX = 560;

		// Value Axis 3D
		public const int RY_AXIS_3D = 561;

		// Value Axis Title 3D Box
		public const int RY_AXIS_TITLE_3D_BOX = 563;

		// Scatter Line 3D
		public const int SCATTER_LINE_3D = 564;

		// Tie Line in Chart 3D X
		public const int CHART_3D_TIELINEX = 565;

		// Tie Line in Chart 3D Y
		public const int CHART_3D_TIELINEY = 566;

		// Tie Line in Chart 3D Z
		public const int CHART_3D_TIELINEZ = 567;

		// Chart Display          
		public const int CHART_DISPLAY = 9999;

		/// <summary>
		/// Aggregate IDs above every single-object ID; 10000-10002 select groups of objects rather
		/// than one element.
		/// </summary>
		public const int CHART_ALL_TEXTS = 10000;

		public const int CHART_ALL_TITLES = 10001;

		public const int CHART_ALL_AXES = 10002;
	}
}
