namespace ZENTALIO.Core.Action
{
	using System;
	using System.IO;
	using ZENTALIO.Core.Action.Categorize;
	using ZENTALIO.Core.Action.EDI;
	using ZENTALIO.Core.Action.MissingFileUtils;
	using ZENTALIO.Core.Action.Reporting;
	using ZENTALIO.Core.Diagnostics.Defects;
	using ZENTALIO.Core.Project;
	using ZENTALIO.Core.Storage;

	/// <summary>
	/// Makes every object of a check. Each object type comes from a Get...Type method, so an
	/// add-in changes the rules by returning its own type; the Prepare methods then set up what
	/// was made. Every object gets this factory's site.
	/// </summary>
	public class CustomActionFactory : CustomFactory, ICustomActionFactory
	{
		public virtual string Version
		{
			get { return GetType().Assembly.GetName().Version.ToString(); }
		}

		IActionSiteItem ICustomActionFactory.CreateSiteItem(Type siteItemType, Type referenceType)
		{
			return CreateSiteItem(siteItemType, referenceType);
		}

		#region types
		protected virtual Type GetParserType() { return typeof(CabrilloParser); }
		protected virtual Type GetActionEngineType() { return typeof(DefaultActionEngine); }
		protected virtual Type GetRefereeType() { return typeof(DefaultReferee); }
		protected virtual Type GetTotalType() { return typeof(DefaultTotal); }
		protected virtual Type GetClaimType() { return typeof(DefaultClaim); }
		protected virtual Type GetProtocolType() { return typeof(DefaultProtocol); }
		protected virtual Type GetUbnType() { return typeof(DefaultUbn); }
		protected virtual Type GetDefectsType() { return typeof(DefaultDefects); }
		protected virtual Type GetDefectoscopeType() { return typeof(Defectoscope); }
		protected virtual Type GetCategorizerType() { return typeof(DefaultCategorizer); }
		protected virtual Type GetMissingFileCreatorType() { return typeof(CabrilloMissingFileCreator); }
		protected virtual Type GetReportMembersType() { return typeof(DefaultReportMembers); }
		protected virtual Type GetReportScoresType() { return typeof(DefaultReportScores); }
		protected virtual Type GetReportClubChampType() { return typeof(DefaultReportClubChamp); }
		protected virtual Type GetReportMissingFilesType() { return typeof(DefaultReportMissingFiles); }
		protected virtual Type GetReportBugreportType() { return typeof(DefaultReportBugreport); }
		protected virtual Type GetCustomGroupConditionType() { return null; }

		/// <summary>
		/// The report type of a custom report that GetCustomReports lists; none by default.
		/// </summary>
		protected virtual Type GetCustomReportType(string identity) { return null; }

		/// <summary>
		/// The type of a custom action that GetCustomActions lists; none by default.
		/// </summary>
		protected virtual Type GetCustomActionType(string identity) { return null; }
		#endregion

		#region preparing
		protected virtual void PrepareParser(ICabrilloParser parser)
		{
		}

		public virtual void PrepareActionEngine(ICustomActionEngine actionEngine)
		{
		}

		/// <summary>
		/// Scores are multiplied by mults unless an add-in says otherwise.
		/// </summary>
		public virtual void PrepareTotal(IActionBoxTotal total)
		{
		}
		#endregion

		public IParser CreateParser()
		{
			IParser parser = (IParser)CreateSiteItem(GetParserType(), typeof(IParser));
			if (parser is ICabrilloParser)
			{
				PrepareParser((ICabrilloParser)parser);
			}
			return parser;
		}

		/// <summary>
		/// Parses the member's log file; an EDI file (".edi") is read by the EDI parser. A member
		/// whose file is missing gives null.
		/// </summary>
		public virtual IActionBox CreateActionBox(CustomMember member)
		{
			string content;
			if (member == null || !TournamentStorage.TryGetContent(member, out content))
			{
				return null;
			}
			IParser parser = ".edi".Equals(Path.GetExtension(member.File), StringComparison.OrdinalIgnoreCase)
				? (IParser)CreateSiteItem(typeof(EDIParser), typeof(IParser))
				: CreateParser();
			IActionEnvironment environment = CreateActionEnvironment(member);
			IActionBox actionBox = parser.CreateActionBox(content, environment);
			actionBox.Environment = environment;
			actionBox.Content = content;
			return actionBox;
		}

		public virtual IActionEnvironment CreateActionEnvironment(ITournamentItem tournamentItem)
		{
			DefaultActionEnvironment environment = (DefaultActionEnvironment)CreateSiteItem(typeof(DefaultActionEnvironment), typeof(IActionEnvironment));
			environment.TournamentItem = tournamentItem;
			environment.FileName = TournamentStorage.GetPath(tournamentItem);
			CustomGroup group = tournamentItem == null ? null : tournamentItem.Parent as CustomGroup;
			environment.GroupTag = group != null ? group.Tag : string.Empty;
			CustomMember member = tournamentItem as CustomMember;
			environment.TimeShift = member != null ? member.TimeShift : 0;
			return environment;
		}

		public IActionBoxTotal CreateTotal()
		{
			IActionBoxTotal total = (IActionBoxTotal)CreateSiteItem(GetTotalType(), typeof(IActionBoxTotal));
			PrepareTotal(total);
			return total;
		}

		/// <summary>
		/// The bands and modes a group enters; other items take every QSO.
		/// </summary>
		public virtual ICategoryFilter CreateCategoryFilter(ITournamentItem tournamentItem)
		{
			DefaultCategoryFilter filter = (DefaultCategoryFilter)CreateSiteItem(typeof(DefaultCategoryFilter), typeof(ICategoryFilter));
			Group group = tournamentItem as Group;
			if (group != null)
			{
				filter.Bands = group.CategoryBands;
				filter.Modes = group.CategoryModes;
			}
			return filter;
		}

		public ICustomActionEngine CreateActionEngine()
		{
			ICustomActionEngine actionEngine = (ICustomActionEngine)CreateSiteItem(GetActionEngineType(), typeof(ICustomActionEngine));
			PrepareActionEngine(actionEngine);
			return actionEngine;
		}

		public ICustomReferee CreateReferee(ICustomActionEngine actionEngine, IActionContext context)
		{
			ICustomReferee referee = (ICustomReferee)CreateSiteItem(GetRefereeType(), typeof(ICustomReferee));
			CustomReferee customReferee = referee as CustomReferee;
			if (customReferee != null)
			{
				customReferee.ActionEngine = actionEngine;
				customReferee.Context = context;
			}
			referee.AfterConstruction();
			return referee;
		}

		public IActionBoxTextBuilder CreateClaim()
		{
			return (IActionBoxTextBuilder)CreateSiteItem(GetClaimType(), typeof(IActionBoxTextBuilder));
		}

		public IActionBoxTextBuilder CreateProtocol()
		{
			return (IActionBoxTextBuilder)CreateSiteItem(GetProtocolType(), typeof(IActionBoxTextBuilder));
		}

		public IActionBoxTextBuilder CreateUbn()
		{
			return (IActionBoxTextBuilder)CreateSiteItem(GetUbnType(), typeof(IActionBoxTextBuilder));
		}

		public IActionBoxTextBuilder CreateDefects()
		{
			return (IActionBoxTextBuilder)CreateSiteItem(GetDefectsType(), typeof(IActionBoxTextBuilder));
		}

		public Diagnostics.IDefectoscope CreateDefectoscope()
		{
			return (Diagnostics.IDefectoscope)CreateSiteItem(GetDefectoscopeType(), typeof(Diagnostics.IDefectoscope));
		}

		/// <summary>
		/// A report of the descriptor's kind for its tournament item; null for a custom report
		/// the factory does not know.
		/// </summary>
		public IReport CreateReport(IReportDescriptor descriptor)
		{
			Type type;
			switch (descriptor.Kind)
			{
				case ReportKind.Members: type = GetReportMembersType(); break;
				case ReportKind.Scores: type = GetReportScoresType(); break;
				case ReportKind.ClubChamp: type = GetReportClubChampType(); break;
				case ReportKind.MissingFiles: type = GetReportMissingFilesType(); break;
				case ReportKind.Bugreport: type = GetReportBugreportType(); break;
				case ReportKind.Custom: type = GetCustomReportType(descriptor.CustomId); break;
				default: type = null; break;
			}
			if (type == null)
			{
				return null;
			}
			IReport report = (IReport)CreateSiteItem(type, typeof(IReport));
			report.TournamentItem = descriptor.TournamentItem;
			return report;
		}

		public Type CustomGroupConditionType
		{
			get { return GetCustomGroupConditionType(); }
		}

		public virtual ICustomReportItems GetCustomReports()
		{
			return new CustomReportItems();
		}

		public virtual ICustomActionItems GetCustomActions()
		{
			return new CustomActionItems();
		}

		public ICategorizer CreateCategorizer()
		{
			return (ICategorizer)CreateSiteItem(GetCategorizerType(), typeof(ICategorizer));
		}

		public IMissingFileCreator GetMissingFileCreator()
		{
			return (IMissingFileCreator)CreateSiteItem(GetMissingFileCreatorType(), typeof(IMissingFileCreator));
		}

		public ICustomAction CreateCustomAction(ICustomActionDescriptor descriptor)
		{
			Type type = GetCustomActionType(descriptor.CustomId);
			if (type == null)
			{
				return null;
			}
			return (ICustomAction)CreateSiteItem(type, typeof(ICustomAction));
		}
	}

	/// <summary>
	/// The factory of the participants' check that a tournament uses when its module names no
	/// add-in, and the base of the add-ins' factories.
	/// </summary>
	public class DefaultActionFactory : CustomActionFactory, IActionFactory
	{
	}
}
