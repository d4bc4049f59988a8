/*
 * Builds claim text for a tournament item and shows it in an embedded text view. The text is
 * rebuilt when a Run or CreateClaim command arrives, or when loaded content is reported as
 * changed: the action engine runs over the action box in Claim mode, license restrictions are
 * applied, and the engine's claim text replaces the view's text. Parameters, commands and the
 * properties adapter are handed on to the text view. Its file name comes from the tournament
 * item's storage path, and outgoing mail uses its current text as the body.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZENTALIO.Properties;
using ZENTALIO.Classes;
using ZENTALIO.EventLog;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Storage;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Communications;
using ZENTALIO.Forms;
using ZENTALIO.Params;
using ZENTALIO.Commands;
using ZENTALIO.Props;

namespace ZENTALIO.Views
{
	public class ClaimViewControl : 
		MemberDataViewControl
	{

		/// <summary>
		/// Конструктор
		/// </summary>
		public ClaimViewControl() : 
			base()
		{
			// Must run before initialize, which uses the text view created here.
			InitializeComponent();

			if(!DesignMode)
			{
				initialize();
			}
		}

		/// <summary>
		/// Инициализация 
		/// </summary>
		private void initialize()
		{
			claimFileViewControl.Dock = DockStyle.Fill;
			// Overrides the false value that InitializeComponent assigns.
			claimFileViewControl.SaveDialogForced = true;
		}

		#region IParamsDocument members

		/// <summary>
		/// Установка параметров.
		/// </summary>
		/// <param name="viewParams">Параметры</param>
		public override void SetParams(IParams viewParams)
		{
			claimFileViewControl.SetParams(viewParams);
		}

		#endregion

		#region IContentDocument members

		/// <summary>
		/// Загрузка документа из строки
		/// </summary>
		/// <param name="content">Строка</param>
		public override void LoadContent(string content)
		{
			base.LoadContent(content);

			// Rebuilds only when the base reports a change, so reloading identical content keeps
			// the current claim text.
			if(ContentChanged)
			{
				performClaim();
			}
		}

		#endregion

		#region ITournamentItemDocument members

		/// <summary>
		/// Назначение элемента турнира
		/// </summary>
		public override void SetTournamentItem(ITournamentItem tournamentItem)
		{
			base.SetTournamentItem(tournamentItem);
			claimFileViewControl.SetFileName(getFileName(tournamentItem));
		}
		private string getFileName(ITournamentItem tournamentItem)
		{
			string name = System.IO.Path.GetFileNameWithoutExtension(TournamentStorage.GetPath(tournamentItem));
			// A storage path of "D:\data\Cup.trn" gives "Cup Claim.txt".
			return string.Format("{0} Claim.txt", name);
		}

		#endregion

		#region ICommandContainer Members

		/// <summary>
		/// Отработка командного сообщения
		/// </summary>
		/// <param name="command">Сообщение</param>
		public override void ProcessCommand(Command command)
		{
			// The claim is rebuilt before the command is passed on, so the text view and the base
			// see the new text.
			if(command.Kind == CommandKind.Run ||
				command.Kind == CommandKind.CreateClaim)
			{
				performClaim();
			}

			claimFileViewControl.ProcessCommand(command);
			base.ProcessCommand(command);
		}

		#endregion

		#region IPropertiesAdapter members

		/// <summary>
		/// Адаптер для пользовательских свойств
		/// </summary>
		public override CustomProperties PropertiesAdapter
		{
			get { return claimFileViewControl.PropertiesAdapter; }
		}

		#endregion

		/// <summary>
		/// Выполнение претензия
		/// </summary>
		private void performClaim()
		{
			// The wait cursor is released when the using block ends, including on an exception.
			using(WaitCursor waitCursor = new WaitCursor())
			{
				IActionSite actionSite = GetActionSite();
				IActionBox actionBox = GetActionBox(actionSite);
				// Нужны схема и инструментарий
				if(actionBox != null)
				{
					ICustomActionEngine customActionEngine = GetActionEngine(actionSite);
					if(customActionEngine != null)
					{
						// Создаем контекст выполнения
						DefaultActionContext context = DefaultActionContext.Create(ActionModeEnum.Claim, ActionPrecisionEnum.Exact, GetCategoryFilter(actionSite));
						// Применяем инструментарий
						customActionEngine.Fight(actionBox, context);

						// Applied after Fight and before GetClaim, so the claim is built from the
						// restricted action box.
						LicenseEngine.ApplyRestrictions(actionBox, actionSite);

						// Строитель текстового отчета
						IActionBoxTextBuilder textBuilder = customActionEngine.GetClaim(actionBox);

						claimFileViewControl.ClearText();
						claimFileViewControl.Text = textBuilder.GetText();
						// Marks the regenerated text as unsaved.
						claimFileViewControl.Modified = true;
		}
					else
					{
						// The previous claim text is left unchanged when no engine is found.
						Log.WriteError(Resources.MemberDataViewControl_UndefinedActionEngine);
		}
				}
				else
				{
					// Without an action box nothing runs and the existing text stays.
					Log.WriteError(Resources.MemberDataViewControl_UndefinedActionBox);
		}
		}
		}

		protected override OutgoingMailParams GetOutgoingMailParams()
		{
			OutgoingMailParams mailParams = new OutgoingMailParams();
			// A tournament named "Spring Cup" gives the subject "Spring Cup : Claim".
			mailParams.Subject = string.Format("{0} : {1}", TournamentItem.Tournament.Name, "Claim");
			mailParams.BodyText = claimFileViewControl.Text;
			return mailParams;
		}

		/// <summary>
		/// Освобождение внутренних используемых ресурсов
		/// </summary>
		/// <param name="disposing">true - освобождать управляемые ресурсы</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when releasing managed resources and only if it was
			// created.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code

		private IContainer components = null;
		private TextViewControl claimFileViewControl;

		/// <summary>
		/// Вызываемый компонентом метод для доступа к дизайнеру
		/// Не изменяйте его содержимое с помощью редактора исходного кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.claimFileViewControl = new TextViewControl();
			this.SuspendLayout();
			// 
			// claimFileViewControl
			// 
			this.claimFileViewControl.Location = new System.Drawing.Point(17, 14);
			this.claimFileViewControl.Modified = false;
			this.claimFileViewControl.Name = "claimFileViewControl";
			this.claimFileViewControl.SaveDialogForced = false;
			this.claimFileViewControl.Size = new System.Drawing.Size(436, 328);
			this.claimFileViewControl.TabIndex = 2;
			this.claimFileViewControl.UseInternalContextMenu = true;
			// 
			// ClaimViewControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.claimFileViewControl);
			this.Name = "ClaimViewControl";
			this.Size = new System.Drawing.Size(502, 380);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
