// Part of the stand-in for Microsoft Excel (not the real thing): the Xl* enums the add-in names, with Excel's
// own numbers (they are saved in documents and settings).
namespace Microsoft.Office.Interop.Excel
{
	public enum XlAutoFilterOperator { xlAnd = 1, xlOr = 2 }

	public enum XlAxisCrosses { xlAxisCrossesAutomatic = -4105, xlAxisCrossesMaximum = 2 }

	public enum XlAxisGroup { xlPrimary = 1, xlSecondary = 2 }

	public enum XlAxisType { xlCategory = 1, xlValue = 2, xlSeriesAxis = 3 }

	public enum XlBackground { xlBackgroundAutomatic = -4105, xlBackgroundOpaque = 3, xlBackgroundTransparent = 2 }

	public enum XlBarShape { xlBox = 0, xlPyramidToPoint = 1, xlCylinder = 3, xlConeToPoint = 4 }

	public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }

	public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10, xlInsideVertical = 11, xlInsideHorizontal = 12 }

	public enum XlCellInsertionMode { xlOverwriteCells = 0, xlInsertDeleteCells = 1, xlInsertEntireRows = 2 }

	public enum XlChartType { xl3DArea = -4098, xl3DAreaStacked = 78, xl3DAreaStacked100 = 79, xl3DBarClustered = 60, xl3DBarStacked = 61, xl3DBarStacked100 = 62, xl3DColumn = -4100, xl3DColumnClustered = 54, xl3DColumnStacked = 55, xl3DColumnStacked100 = 56, xl3DLine = -4101, xl3DPie = -4102, xl3DPieExploded = 70, xlArea = 1, xlAreaStacked = 76, xlAreaStacked100 = 77, xlBarClustered = 57, xlBarStacked = 58, xlBarStacked100 = 59, xlBubble = 15, xlBubble3DEffect = 87, xlColumnClustered = 51, xlColumnStacked = 52, xlColumnStacked100 = 53, xlConeCol = 105, xlCylinderCol = 98, xlDoughnut = -4120, xlLine = 4, xlLineMarkers = 65, xlLineMarkersStacked = 66, xlLineMarkersStacked100 = 67, xlLineStacked = 63, xlLineStacked100 = 64, xlPie = 5, xlPieExploded = 69, xlPieOfPie = 68, xlPyramidCol = 112, xlRadar = -4151, xlRadarFilled = 82, xlRadarMarkers = 81, xlStockOHLC = 89, xlSurface = 83, xlSurfaceTopView = 85, xlXYScatter = -4169, xlXYScatterLines = 74, xlXYScatterLinesNoMarkers = 75, xlXYScatterSmooth = 72, xlXYScatterSmoothNoMarkers = 73 }

	public enum XlColorIndex { xlColorIndexAutomatic = -4105, xlColorIndexNone = -4142 }

	public enum XlColumnDataType { xlGeneralFormat = 1, xlTextFormat = 2, xlSkipColumn = 9 }

	/// <summary>
	/// Excel's XlConsolidationFunction also names xlAverage (-4106), xlMax (-4136), xlMin (-4139),
	/// xlProduct and others, but this stub names only xlSum and xlCount. Other values can still be
	/// cast in, and PivotTable.WriteValue handles the first three by their raw numbers.
	/// </summary>
	public enum XlConsolidationFunction { xlSum = -4157, xlCount = -4112 }

	public enum XlDataLabelPosition { xlLabelPositionCenter = -4108, xlLabelPositionInsideBase = 4, xlLabelPositionInsideEnd = 3, xlLabelPositionOutsideEnd = 2 }

	public enum XlDataLabelsType { xlDataLabelsShowNone = -4142, xlDataLabelsShowValue = 2 }

	public enum XlDeleteShiftDirection { xlShiftToLeft = -4159, xlShiftUp = -4162 }

	public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignGeneral = 1, xlHAlignLeft = -4131, xlHAlignRight = -4152 }

	public enum XlInsertShiftDirection { xlShiftDown = -4121, xlShiftToRight = -4161 }

	public enum XlLegendPosition { xlLegendPositionBottom = -4107, xlLegendPositionLeft = -4131, xlLegendPositionRight = -4152 }

	public enum XlLineStyle { xlContinuous = 1, xlDash = -4115, xlDashDot = 4, xlDashDotDot = 5, xlDot = -4118, xlDouble = -4119, xlLineStyleNone = -4142 }

	public enum XlMarkerStyle { xlMarkerStyleCircle = 8, xlMarkerStyleDiamond = 2, xlMarkerStyleNone = -4142, xlMarkerStylePlus = 9, xlMarkerStyleSquare = 1, xlMarkerStyleStar = 5, xlMarkerStyleTriangle = 3, xlMarkerStyleX = -4168 }

	public enum XlOrientation { xlDownward = -4170, xlHorizontal = -4128, xlUpward = -4171, xlVertical = -4166 }

	public enum XlPasteSpecialOperation { xlPasteSpecialOperationAdd = 2, xlPasteSpecialOperationNone = -4142 }

	public enum XlPasteType { xlPasteAll = -4104, xlPasteColumnWidths = 8, xlPasteFormats = -4122, xlPasteValues = -4163, xlPasteValuesAndNumberFormats = 12 }

	public enum XlPattern { xlPatternAutomatic = -4105, xlPatternChecker = 9, xlPatternCrissCross = 16, xlPatternDown = -4121, xlPatternGray16 = 17, xlPatternGray25 = -4124, xlPatternGray50 = -4125, xlPatternGray75 = -4126, xlPatternGray8 = 18, xlPatternGrid = 15, xlPatternHorizontal = -4128, xlPatternLightDown = 13, xlPatternLightHorizontal = 11, xlPatternLightUp = 14, xlPatternLightVertical = 12, xlPatternNone = -4142, xlPatternSemiGray75 = 10, xlPatternSolid = 1, xlPatternUp = -4162, xlPatternVertical = -4166 }

	public enum XlPivotFieldOrientation { xlHidden = 0, xlRowField = 1, xlColumnField = 2, xlPageField = 3, xlDataField = 4 }

	public enum XlPivotFormatType { xlReport1 = 0, xlReport2 = 1, xlReport3 = 2, xlReport4 = 3, xlReport5 = 4, xlReport6 = 5, xlReport7 = 6, xlReport8 = 7, xlReport9 = 8, xlReport10 = 9, xlTable1 = 10, xlTable2 = 11, xlTable3 = 12, xlTable4 = 13, xlTable5 = 14, xlTable6 = 15, xlTable7 = 16, xlTable8 = 17, xlTable9 = 18, xlTable10 = 19, xlPTClassic = 20, xlPTNone = 21 }

	public enum XlPivotTableMissingItems { xlMissingItemsDefault = -1, xlMissingItemsNone = 0 }

	public enum XlPivotTableSourceType { xlDatabase = 1, xlExternal = 2 }

	public enum XlPivotTableVersionList { xlPivotTableVersion12 = 3, xlPivotTableVersion14 = 4 }

	public enum XlPlacement { xlMoveAndSize = 1, xlMove = 2, xlFreeFloating = 3 }

	public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

	public enum XlRangeAutoFormat { xlRangeAutoFormat3DEffects1 = 13, xlRangeAutoFormat3DEffects2 = 14, xlRangeAutoFormatAccounting1 = 4, xlRangeAutoFormatAccounting2 = 5, xlRangeAutoFormatAccounting3 = 6, xlRangeAutoFormatAccounting4 = 17, xlRangeAutoFormatClassic1 = 1, xlRangeAutoFormatClassic2 = 2, xlRangeAutoFormatClassic3 = 3, xlRangeAutoFormatColor1 = 7, xlRangeAutoFormatColor2 = 8, xlRangeAutoFormatColor3 = 9, xlRangeAutoFormatList1 = 10, xlRangeAutoFormatList2 = 11, xlRangeAutoFormatList3 = 12, xlRangeAutoFormatSimple = -4154 }

	public enum XlReferenceStyle { xlA1 = 1, xlR1C1 = -4150 }

	public enum XlRowCol { xlRows = 1, xlColumns = 2 }

	public enum XlScaleType { xlScaleLinear = -4132, xlScaleLogarithmic = -4133 }

	public enum XlSheetVisibility { xlSheetVisible = -1, xlSheetHidden = 0, xlSheetVeryHidden = 2 }

	public enum XlSummaryRow { xlSummaryAbove = 0, xlSummaryBelow = 1 }

	public enum XlTextParsingType { xlDelimited = 1, xlFixedWidth = 2 }

	public enum XlTextQualifier { xlTextQualifierDoubleQuote = 1, xlTextQualifierNone = -4142 }

	public enum XlTickLabelOrientation { xlTickLabelOrientationAutomatic = -4105, xlTickLabelOrientationDownward = -4170, xlTickLabelOrientationHorizontal = -4128, xlTickLabelOrientationUpward = -4171, xlTickLabelOrientationVertical = -4166 }

	public enum XlTickLabelPosition { xlTickLabelPositionNextToAxis = 4, xlTickLabelPositionNone = -4142 }

	public enum XlTrendlineType { xlExponential = 5, xlLinear = -4132, xlLogarithmic = -4133, xlMovingAvg = 6, xlPolynomial = 3 }

	public enum XlUnderlineStyle { xlUnderlineStyleNone = -4142, xlUnderlineStyleSingle = 2 }

	public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignTop = -4160 }

	public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }

	/// <summary>
	/// Excel's Constants enum holds many more xl constants; this stub has only the four side
	/// positions.
	/// </summary>
	public enum Constants { xlBottom = -4107, xlLeft = -4131, xlRight = -4152, xlTop = -4160 }
}
