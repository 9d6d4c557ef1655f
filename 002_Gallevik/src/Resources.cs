/*
 * Lazily creates a single ResourceManager for this assembly's embedded resources and keeps an
 * optional culture override beside it.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class Resources {
	private static ResourceManager resourceManager;

	private static CultureInfo resourceCulture;

	internal Resources() {
	}

	/// <summary>
	/// Created on the first call and reused after that.
	/// </summary>
	internal static ResourceManager ResourceManager() {
		if (ReferenceEquals(resourceManager, null)) {
			ResourceManager manager = new ResourceManager(StringTable.Lookup(-2094385881), typeof(Resources).Assembly);
			resourceManager = manager;
		}

		return resourceManager;
	}

	/// <summary>
	/// Null until a culture is set through the one-argument overload.
	/// </summary>
	internal static CultureInfo Culture() {
		return resourceCulture;
	}

	internal static void Culture(CultureInfo value) {
		resourceCulture = value;
	}
}
