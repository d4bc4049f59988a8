/*
 * Builds a callsign-by-callsign matrix of distances between participants for the custom
 * distance-table report. Finalization walks every approved QSO of every participant, looks up both
 * callsigns in Positions, and stores one DistanceEntry per QSO holding the rounded distance, or
 * N/A when either position is unknown. GetText and GetHtmlBody then render that same collection as
 * an aligned plain-text grid or as an HTML table. Both renderers rely on Finalization having
 * filled the collection first; when it is empty, each prints only a notice that no confirmed QSOs
 * were found.
 */
using System;
using System.Text;
using ZENTALIO.Core.Action;
using System.IO;
using QTHLocator = ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action.Reporting;

namespace ZENTALIO.AddIn.KhabarovskOpenChamp
{
  internal class CrossDistanceReport : DefaultReportScores
  {
    // Члены ==>
    DistanceEntries distances = new DistanceEntries();

    #region DefaultReportScores Members
    /// <summary>
    /// Окончание формирования данных.
    /// </summary>
    protected override void Finalization()
    {
      base.Finalization();

      // Перебираем участника
      foreach (IActionBox fighter in this.Fighters)
      {
        // Перебираем связи
        foreach (IQSO qso in fighter.QSO)
        {
          // Only approved QSOs produce entries, so a pair with only rejected QSOs stays blank in
          // the table rather than showing N/A.
          if (qso.ActionArgs.Approved)
          {
            QTHLocator.Coordinates fighter_position = Positions.GetCoordinates(fighter.Callsign);
            QTHLocator.Coordinates qso_position = Positions.GetCoordinates(qso.Fields.RcvdCall);

            // A missing coordinate on either side still yields an entry, built through the
            // two-argument Create, which stores the -1 marker that IsNA reports as N/A.
            DistanceEntry de;
            // Координаты определились
            if (!(fighter_position.IsEmpty || qso_position.IsEmpty))
            {
              double TDD = QTHLocator.Utils.Distance(fighter_position, qso_position);
              // Same rounding as the referee: 0.3 km rounds to 0 and is raised to 1; 152.6 km
              // becomes 153.
              int rds = Math.Max(1, (int)Math.Round(TDD, 0));

              de = DistanceEntry.Create(fighter.Callsign, qso.Fields.RcvdCall, rds);
            }
            else de = DistanceEntry.Create(fighter.Callsign, qso.Fields.RcvdCall);
            this.distances.Add(de);
          }
        }
      }
    }
    /******************************/
    /// <summary>
    /// Создает и возвращает текстовый вариант.
    /// </summary>
    public override string GetText()
    {
      // StringBuilder
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("Таблица расстояний между участниками (км.)");
      sb.AppendLine("");

      if (!this.distances.IsEmpty)
      {
        string[] callsigns = this.distances.GetCallsigns();
        // Определяем максимальную длину позывного
        int max_length = 0;
        // The widest callsign sets the column width, so every cell, including numbers and "N/A",
        // lines up under the headers.
        foreach (string item in callsigns)
          if (item.Length > max_length) max_length = item.Length;

        // Формат вывода
        string sf_r = "{0," + max_length.ToString() + "}\t";
        // With max_length 5 the patterns are "{0,5}\t" (right-aligned, used for header and data
        // cells) and "{0,-5}\t" (left-aligned, used for the row's leading callsign).
        string sf_l = "{0,-" + max_length.ToString() + "}\t";

        // Заголовок
        sb.AppendFormat(sf_r, "");
        foreach (string callsign in callsigns)
          sb.AppendFormat(sf_r, callsign);
        sb.AppendLine("");

        // Контент
        DistanceEntry de;
        foreach (string cs_left in callsigns)
        {
          // Первый позывной в строку
          sb.AppendFormat(sf_l, cs_left);

          // Остальные в столбцы
          foreach (string cs_right in callsigns)
          {
            // Поиск записи вида I X
            de = this.distances.GetEntry(cs_left, cs_right);
            // A null lookup means no entry was recorded for this ordered pair, for example a
            // callsign against itself, and it prints as an empty padded cell.
            if (de == null)
              sb.AppendFormat(sf_r, "");
            else if (de.IsNA)
              sb.AppendFormat(sf_r, "N/A");
            else
              sb.AppendFormat(sf_r, de.DistanceKm);
          }

          // Переходим на новую строку
          sb.AppendLine("");
        }
      }
      else
        sb.AppendLine("Подтверждённых связей не найдено.");

      // Возвращаем результат
      return sb.ToString();
    }
    /******************************/
    /// <summary>
    /// Создает и возвращает HTML Body.
    /// </summary>
    protected override string GetHtmlBody()
    {
      // StringBuilder
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("<h1>Таблица расстояний между участниками (км.)</h1><br>");
      if (!this.distances.IsEmpty)
      {
        string[] callsigns = this.distances.GetCallsigns();

        // Таблица -->
        sb.AppendLine("<table cellspacing=0 border=1>");
        // Заголовок
        sb.Append("<tr><th>#</th>");
        foreach (string callsign in callsigns)
          sb.AppendFormat("<th>{0}</th>", System.Net.WebUtility.HtmlEncode(callsign));
        sb.AppendLine("</tr>");
        // Контент
        DistanceEntry de;
        string text;
        foreach (string cs_left in callsigns)
        {
          sb.Append("<tr>");
          // Первый позывной в строку
          sb.AppendFormat("<th>{0}</th>", System.Net.WebUtility.HtmlEncode(cs_left));

          // Остальные в столбцы
          foreach (string cs_right in callsigns)
          {
            // Поиск записи вида I X
            de = this.distances.GetEntry(cs_left, cs_right);
            // Same three cell states as the text version: blank when there is no entry, "N/A" when
            // coordinates were missing, otherwise the whole kilometres.
            if (de == null)
              text = "";
            else if (de.IsNA)
              text = "N/A";
            else
              text = de.DistanceKm.ToString();
            sb.AppendFormat("<td>{0}</td>", text);
          }
          sb.AppendLine("</tr>");
        }
        sb.AppendLine("</table>");
      }
      else
        sb.AppendLine("<h1>Подтверждённых связей не найдено.</h1>");

      // Возвращаем результат
      return sb.ToString();
    }
    #endregion
  }
}
