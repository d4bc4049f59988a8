/*
 * Property-grid wrapper for a ModuleFileCode target, shown under the Module category. Language and
 * File are read-only, while Name and Description write through to the module and raise Changed
 * only when the new value differs.
 */
using System;
using System.ComponentModel;
using ZENTALIO.Core.Project;
using ZENTALIO.Props;

namespace ZENTALIO.TournamentTree
{
	[TypeConverter(typeof(ZENTALIO.Props.CustomProperties.PropertiesConverter))]
	public class ModuleFileCodeProperties : CustomProperties
	{
		/// <summary>
		/// Target must be a ModuleFileCode, otherwise this cast throws.
		/// </summary>
		private ModuleFileCode module { get { return (ModuleFileCode)Target; } }

		[Browsable(true),
		Category("Module")]
		public ModuleLanguageEnum Language { get { return module.Language; } }

		[Browsable(true),
		Category("Module")]
		public string Name
		{
			get { return module.Name; }
			set
			{
				if (!module.Name.Equals(value))
				{
					module.Name = value;
					RaiseChanged();
				}
			}
		}

		[Browsable(true),
		Category("Module")]
		public string Description
		{
			get { return module.Description; }
			set
			{
				if (!module.Description.Equals(value))
				{
					module.Description = value;
					RaiseChanged();
				}
			}
		}

		[Browsable(true),
		Category("Module")]
		public string File { get { return module.File; } }
	}
}
