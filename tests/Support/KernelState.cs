using System.Reflection;

namespace Tests
{
	/// <summary>
	/// Puts the add-in's process-wide state (BelraBex.Kernel, the loaded settings) back as a new process has it, so
	/// that a test which initializes the kernel reaches its own settings and its own stand-in server.
	/// </summary>
	internal static class KernelState
	{
		internal static void Reset()
		{
			BelraBex.Kernel.ApplicationAssistant = null;
			BelraBex.Kernel.OrigApplicationAssistant = null;
			Set(typeof(BelraBex.Kernel), "_isInitialized", false);
			Set(typeof(BelraBex.Kernel), "_webServicesInfoProperties", null);
			Set(typeof(BelraBex.Kernel), "_webServicesFunctionalityProperties", null);
			Set(typeof(BelraBex.ConfigOptions), "_isLoaded", false);
			Set(typeof(BelraBex.Logger), "_logFilePath", string.Empty);
		}

		private static void Set(System.Type type, string field, object value) =>
			type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
	}
}
