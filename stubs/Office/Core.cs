// Part of the stand-in for Microsoft Office Core (office.dll), not the real thing: command bars with their
// controls (a button's Click fires on Execute), the ribbon interfaces and the Mso* enums the add-in names,
// with their real numeric values.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
	public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1, msoTriStateMixed = -2 }

	public enum MsoButtonStyle { msoButtonIcon = 1, msoButtonCaption = 2, msoButtonIconAndCaption = 3 }

	public enum MsoControlType { msoControlButton = 1, msoControlPopup = 10 }

	public enum MsoBarPosition { msoBarLeft = 0, msoBarTop = 1, msoBarRight = 2, msoBarBottom = 3, msoBarFloating = 4, msoBarPopup = 5, msoBarMenuBar = 6 }

	public enum MsoGradientColorType { msoGradientColorMixed = -2, msoGradientOneColor = 1, msoGradientTwoColors = 2, msoGradientPresetColors = 3 }

	public enum MsoGradientStyle
	{
		msoGradientMixed = -2, msoGradientHorizontal = 1, msoGradientVertical = 2, msoGradientDiagonalUp = 3,
		msoGradientDiagonalDown = 4, msoGradientFromCorner = 5, msoGradientFromCenter = 7
	}

	public enum MsoLineDashStyle { msoLineDashStyleMixed = -2, msoLineSolid = 1 }

	public enum MsoLineStyle { msoLineStyleMixed = -2, msoLineSingle = 1 }

	public enum MsoPatternType
	{
		msoPatternMixed = -2, msoPattern30Percent = 5, msoPattern50Percent = 7, msoPattern60Percent = 8, msoPattern70Percent = 9,
		msoPattern75Percent = 10, msoPattern80Percent = 11, msoPatternDarkHorizontal = 13, msoPatternDarkVertical = 14,
		msoPatternDarkDownwardDiagonal = 15, msoPatternSmallCheckerBoard = 17, msoPatternLightHorizontal = 19,
		msoPatternLightVertical = 20, msoPatternLightDownwardDiagonal = 21, msoPatternLightUpwardDiagonal = 22,
		msoPatternSmallGrid = 23, msoPatternWideDownwardDiagonal = 25, msoPatternWideUpwardDiagonal = 26,
		msoPatternLargeConfetti = 33, msoPatternLargeGrid = 34, msoPatternHorizontalBrick = 35, msoPatternLargeCheckerBoard = 36,
		msoPatternDiagonalBrick = 40, msoPatternOutlinedDiamond = 41, msoPatternPlaid = 42, msoPatternSphere = 43,
		msoPatternWeave = 44, msoPatternDivot = 46, msoPatternWave = 48
	}

	public enum MsoPictureColorType { msoPictureMixed = -2, msoPictureAutomatic = 1 }

	public enum MsoPresetGradientType { msoPresetGradientMixed = -2 }

	public enum MsoPresetTexture { msoPresetTextureMixed = -2 }

	public enum MsoShapeType
	{
		msoAutoShape = 1, msoChart = 3, msoEmbeddedOLEObject = 7, msoLinkedPicture = 11, msoOLEControlObject = 12,
		msoPicture = 13, msoTextBox = 17
	}

	public enum MsoTextOrientation { msoTextOrientationHorizontal = 1 }

	public enum MsoTextureType { msoTextureTypeMixed = -2, msoTexturePreset = 1, msoTextureUserDefined = 2 }

	public enum MsoZOrderCmd { msoBringToFront = 0, msoSendToBack = 1, msoBringForward = 2, msoSendBackward = 3 }

	/// <summary>The ribbon control a callback is made for.</summary>
	public interface IRibbonControl
	{
		string Id { get; }
	}

	/// <summary>The loaded ribbon, handed to the add-in's onLoad callback.</summary>
	public interface IRibbonUI
	{
		void InvalidateControl(string ControlID);
	}

	/// <summary>Implemented by an add-in that supplies ribbon XML.</summary>
	public interface IRibbonExtensibility
	{
		string GetCustomUI(string RibbonID);
	}

	public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

	/// <summary>The application's command bars (toolbars, menu bars and shortcut menus), 1-based.</summary>
	public class CommandBars
	{
		private readonly List<CommandBar> _bars = new List<CommandBar>();

		internal CommandBars() { }

		/// <summary>Adds one of the host application's own bars (its name and id; a menu bar when menuBar).</summary>
		internal CommandBar AddBuiltIn(string name, int id, bool menuBar = false)
		{
			var bar = new CommandBar(this, name, id, menuBar) { Visible = menuBar };
			_bars.Add(bar);
			return bar;
		}

		public int Count => _bars.Count;

		/// <summary>A bar by 1-based index or by name (null-free: throws when there is none, as Office does).</summary>
		public CommandBar this[object Index]
		{
			get
			{
				if (Index is string name)
				{
					CommandBar bar = _bars.Find(b => b.Name == name);
					if (bar == null) throw new ArgumentException("No command bar named " + name);
					return bar;
				}
				return _bars[Convert.ToInt32(Index) - 1];
			}
		}

		/// <summary>The first menu bar.</summary>
		public CommandBar ActiveMenuBar => _bars.Find(b => b.IsMenuBar);

		/// <summary>Adds a new custom bar.</summary>
		public CommandBar Add(object Name = null, object Position = null, object MenuBar = null, object Temporary = null)
		{
			string name = Name as string ?? "Custom " + (_bars.Count + 1);
			var bar = new CommandBar(this, name, 1, MenuBar is bool mb && mb);
			if (Position is MsoBarPosition p) bar.Position = p;
			_bars.Add(bar);
			return bar;
		}

		internal void Remove(CommandBar bar) => _bars.Remove(bar);

		public System.Collections.IEnumerator GetEnumerator() => _bars.GetEnumerator();
	}

	/// <summary>One command bar with its controls.</summary>
	public class CommandBar
	{
		private readonly CommandBars _owner;

		internal CommandBar(CommandBars owner, string name, int id, bool isMenuBar)
		{
			_owner = owner;
			Name = name;
			Id = id;
			IsMenuBar = isMenuBar;
			Controls = new CommandBarControls();
		}

		internal bool IsMenuBar { get; }

		public string Name { get; set; }

		public int Id { get; }

		public CommandBarControls Controls { get; }

		public bool Visible { get; set; }

		public int Left { get; set; }

		public int RowIndex { get; set; }

		public MsoBarPosition Position { get; set; } = MsoBarPosition.msoBarTop;

		public void Delete() => _owner.Remove(this);
	}

	/// <summary>The controls of a bar or popup, 1-based; found by index or by caption.</summary>
	public class CommandBarControls
	{
		private readonly List<CommandBarControl> _controls = new List<CommandBarControl>();

		public int Count => _controls.Count;

		public CommandBarControl this[object Index]
		{
			get
			{
				if (Index is string caption)
				{
					CommandBarControl control = _controls.Find(c => c.Caption == caption);
					if (control == null) throw new ArgumentException("No control with caption " + caption);
					return control;
				}
				return _controls[Convert.ToInt32(Index) - 1];
			}
		}

		/// <summary>Adds a button or popup; Before (1-based) places it, missing adds it at the end.</summary>
		public CommandBarControl Add(object Type = null, object Id = null, object Parameter = null, object Before = null, object Temporary = null)
		{
			CommandBarControl control = Type is MsoControlType t && t == MsoControlType.msoControlPopup
				? (CommandBarControl)new CommandBarPopup(this) : new CommandBarButton(this);
			if (Before is int before && before >= 1 && before <= _controls.Count) _controls.Insert(before - 1, control);
			else _controls.Add(control);
			return control;
		}

		internal void Remove(CommandBarControl control) => _controls.Remove(control);

		public System.Collections.IEnumerator GetEnumerator() => _controls.GetEnumerator();
	}

	/// <summary>A control on a command bar.</summary>
	public class CommandBarControl
	{
		private readonly CommandBarControls _owner;

		internal CommandBarControl(CommandBarControls owner)
		{
			_owner = owner;
		}

		public string Caption { get; set; } = "";

		public string Tag { get; set; } = "";

		public bool Visible { get; set; } = true;

		public bool BeginGroup { get; set; }

		public void Delete(object Temporary = null) => _owner.Remove(this);
	}

	/// <summary>A button; Execute fires Click as a user's click does.</summary>
	public class CommandBarButton : CommandBarControl
	{
		internal CommandBarButton(CommandBarControls owner) : base(owner) { }

		public event _CommandBarButtonEvents_ClickEventHandler Click;

		public string TooltipText { get; set; } = "";

		public int FaceId { get; set; }

		public MsoButtonStyle Style { get; set; } = MsoButtonStyle.msoButtonIcon;

		public stdole.IPictureDisp Picture { get; set; }

		public stdole.IPictureDisp Mask { get; set; }

		/// <summary>Clicks the button: fires Click.</summary>
		public void Execute()
		{
			bool cancel = false;
			Click?.Invoke(this, ref cancel);
		}
	}

	/// <summary>A popup (sub menu) holding its own controls.</summary>
	public class CommandBarPopup : CommandBarControl
	{
		internal CommandBarPopup(CommandBarControls owner) : base(owner)
		{
			Controls = new CommandBarControls();
		}

		public CommandBarControls Controls { get; }
	}

	/// <summary>The ActiveX controls registered on this machine, by ProgID: the Outside stand-ins (Flash, the Flash shim).</summary>
	internal static class OleRegistry
	{
		/// <summary>Creates the control for a ProgID ("ShockwaveFlash.ShockwaveFlash[.n]", "MozartAddIn.DashboardShim").</summary>
		internal static object Create(string progId)
		{
			if (progId.StartsWith("ShockwaveFlash.ShockwaveFlash", StringComparison.OrdinalIgnoreCase)) return new ShockwaveFlashObjects.ShockwaveFlash();
			if (string.Equals(progId, "MozartAddIn.DashboardShim", StringComparison.OrdinalIgnoreCase)) return new DBShim.CDBShimCC();
			throw new System.Runtime.InteropServices.COMException("Class not registered: " + progId, unchecked((int)0x80040154));
		}
	}
}
