using System;

namespace Infragistics.Shared
{
	internal sealed class AssemblyVersion
	{
		public const string MajorMinor = "11.2";

		public const string Build = "20112";

		public const string Revision = "2019";

		public const string Version = MajorMinor + "." + Build + "." + Revision;		

		public const string ToolBoxBitmapFolder = "ToolboxBitmaps.CLR2.";

		public const string CompanyName = "Infragistics Inc.";

		public const string EndCopyrightYear = "2011";

		public const string SatelliteContractVersion = "11.2.0.0";

		public const string Configuration = "Release";

		private AssemblyVersion()
		{
		}
	}
}

#region AssemblyRef

internal class AssemblyRef
{
	#region CONFIGURATION SPECIFIC
					
	public const string BaseResourceName = "Infragistics.Documents.Core.strings";

	#endregion CONFIGURATION SPECIFIC

	#region CONFIGURATION NON-SPECIFIC

    internal const string AssemblyPrefix = "Infragistics";

	internal const string AssemblyName = AssemblyPrefix + ".Documents.Core.v11.2";

	internal const string AssemblyProduct = AssemblyPrefix + ".Documents.Core";
	
	internal const string AssemblyDescriptionBase = "Infragistics Document Core class library";


	// CLR2 assembly configuration.
	//
	internal const string Configuration = Infragistics.Shared.AssemblyVersion.Configuration;

	// product title suffix for CLR2 release configuration
	internal const string ProductTitleSuffix = "";
	#endregion CONFIGURATION NON-SPECIFIC
}
#endregion AssemblyRef
