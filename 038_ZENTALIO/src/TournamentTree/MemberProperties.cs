/*
 * Property-grid wrapper that exposes a Member target under the Member category. Callsign and File
 * are read-only. Name, EMail and TimeShift write through to the member and raise Changed only when
 * the new value differs. Changes reported by the nested expandable encoding object are re-raised
 * as changes of this wrapper.
 */
using System;
using System.ComponentModel;
using ZENTALIO.Core.Project;
using ZENTALIO.Props;

namespace ZENTALIO.TournamentTree
{
	[TypeConverter(typeof(ZENTALIO.Props.CustomProperties.PropertiesConverter))]
	public class MemberProperties : CustomNodeProperties
	{
		#region Private members
		/// <summary>
		/// Target must be a Member, otherwise this cast throws on the first property access.
		/// </summary>
		private Member member { get { return (Member)Target; } }
		private ExpandableEncoding encoding = new ExpandableEncoding();
		#endregion

		#region Constructor
		public MemberProperties()
		{
			encoding.Changed += (sender, e) => RaiseChanged();
		}
		#endregion

		#region Public properties
		[Browsable(true),
		Category("Member")]
		public string Callsign { get { return member.Callsign; } }
		[Browsable(true),
		Category("Member")]
		public string Name
		{
			get { return member.Name; }
			set
			{
				// Assigning a value equal to the current one is a no-op and raises nothing.
				if (!member.Name.Equals(value))
				{
					member.Name = value;
					RaiseChanged();
				}
			}
		}
		[Browsable(true),
		Category("Member")]
		public string EMail
		{
			get { return member.EMail; }
			set
			{
				if (!member.EMail.Equals(value))
				{
					member.EMail = value;
					RaiseChanged();
				}
			}
		}
		[Browsable(true),
		Category("Member")]
		public string File { get { return member.File; } }

		[Browsable(true),
		Category("Member"),
		TypeConverter(typeof(ZENTALIO.Props.ExpandableObjectConverter))]
		public ExpandableEncoding Encoding { get { return encoding; } }

		[Browsable(true),
		Category("Member")]
		public int TimeShift
		{
			get { return member.TimeShift; }
			set
			{
				if (!member.TimeShift.Equals(value))
				{
					member.TimeShift = value;
					RaiseChanged();
				}
			}
		}
		#endregion
	}
}
