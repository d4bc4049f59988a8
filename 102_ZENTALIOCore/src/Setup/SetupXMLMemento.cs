/*
 * Writes a tree of application setup elements as an XML document and rebuilds the tree from such a
 * document. ToXml writes a root element and a SetupItems element, then writeSetupItems walks the
 * tree depth first, recursing into groups and writing one element per item type, some with their
 * own version attribute. FromXml reads the document node by node and keeps a stack of open groups,
 * and addChild attaches each new element to the innermost open group, or to the top-level
 * collection when none is open. SaveToFile and LoadFromFile only add file reading and writing
 * around these two methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Common.Exceptions;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Properties;
using ZENTALIO.Core.Setup;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Setup
{
	/// <summary>
	/// Класс предназначен для сохранения и загрузки настроек приложения в xml-формате
	/// </summary>
	public class SetupXMLMemento
	{
		/// <summary>
		/// Инициализирует экземпляр класса SetupXMLMemento
		/// </summary>
		public SetupXMLMemento()
		{
		}

		/// <summary>
		/// Формирует строку в xml-формате на основе элементов настройки приложения
		/// </summary>
		/// <param name="elements">Элементы настройки приложения</param>
		/// <returns>Строка в xml-формате, содержащая настройки приложения</returns>
		public string ToXml(SetupElements elements)
		{
			// A null collection gives an empty string, and SaveToFile then writes no file at all.
			if (elements == null)
				return string.Empty;

			XmlWriterHelper xmlWriter = new XmlWriterHelper();
			xmlWriter.WriteStartDocument(true);

			xmlWriter.WriteStartElement("QSOTournamentSetup");
			// FromXml checks only this root element's name and never reads its version.
			xmlWriter.WriteVersionAttribute(1);
			// The reader ignores this comment, because it matches none of the element names
			// FromXml tests for.
			xmlWriter.WriteComment(string.Format("QSO:Tournament Studio {0} http://studio.example", Helper.GetApplicationVersion()));

			// FromXml does not look for this wrapper; its start and end tags match no branch in
			// the read loop and are passed over.
			xmlWriter.WriteStartElement("SetupItems");
			writeSetupItems(xmlWriter, elements);
			xmlWriter.WriteEndElement();

			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndDocument();

			return xmlWriter.GetXml();
		}

		/// <summary>
		/// Elements are written in collection order, and FromXml appends them in document order, so
		/// a save and load keeps their sequence inside each group.
		/// </summary>
		private void writeSetupItems(XmlWriterHelper xmlWriter, SetupElements elements)
		{
			for (int j = 0; j < elements.Count; ++j)
			{
				// RoundsSetupGroup is tested inside the SetupGroup branch, so it must derive from
				// SetupGroup, which FromXml relies on when it pushes one onto a Stack<SetupGroup>.
				// The Name attribute is filled from GetCaption, and the reader stores it back into
				// Name.
				if (elements[j] is SetupGroup)
				{
					if (elements[j] is RoundsSetupGroup)
						xmlWriter.WriteStartElement("RoundsSetupGroup");
					else
						xmlWriter.WriteStartElement("SetupGroup");

					// Запись описания группы, но без cooдержимого
					xmlWriter.WriteAttribute("Name", ((SetupGroup)elements[j]).GetCaption());

					// Рекурсия: Cчитать объекты из дочерней группы
					writeSetupItems(xmlWriter, ((SetupGroup)elements[j]).Childs);

					// The group's end tag is what makes FromXml pop the group off its stack, so
					// later siblings attach to the parent again.
					xmlWriter.WriteEndElement();
				}
				else if (elements[j] is RoundSetupItem)
				{
					xmlWriter.WriteStartElement("RoundSetupItem");
					// Version 2 stores Starts and Ends plus RoundDuration as an integer. FromXml
					// reads version 1 or lower from the older Start, Stop and TimeSpan-text
					// attributes instead.
					xmlWriter.WriteVersionAttribute(2);
					xmlWriter.WriteAttributeDateTimeG("Starts", ((RoundSetupItem)elements[j]).Starts);
					xmlWriter.WriteAttributeDateTimeG("Ends", ((RoundSetupItem)elements[j]).Ends);
					xmlWriter.WriteAttribute("RoundDuration", ((RoundSetupItem)elements[j]).RoundDuration);
					xmlWriter.WriteEndElement();
				}
				else if (elements[j] is TimeDiffSetupItem)
				{
					xmlWriter.WriteStartElement("TimeDiffSetupItem");
					xmlWriter.WriteAttribute("Value", ((TimeDiffSetupItem)elements[j]).Value);
					xmlWriter.WriteEndElement();
				}
				else if (elements[j] is ApproveMissingSetupItem)
				{
					xmlWriter.WriteStartElement("ApproveMissingSetupItem");
					// Version 2 names the count attribute RefCount; FromXml reads files at version
					// 1 or lower from LinkCount.
					xmlWriter.WriteVersionAttribute(2);
					xmlWriter.WriteAttribute("Approve", ((ApproveMissingSetupItem)elements[j]).Approve);
					xmlWriter.WriteAttribute("RefCount", ((ApproveMissingSetupItem)elements[j]).RefCount);
					xmlWriter.WriteEndElement();
				}
				else if (elements[j] is ApprovePartnerMistakesSetupItem)
				{
					xmlWriter.WriteStartElement("ApprovePartnerMistakesSetupItem");
					xmlWriter.WriteAttribute("Value", ((ApprovePartnerMistakesSetupItem)elements[j]).Value);
					xmlWriter.WriteEndElement();
				}
				else if (elements[j] is DetectCallsignErrorSetupItem)
				{
					xmlWriter.WriteStartElement("DetectCallsignErrorSetupItem");
					xmlWriter.WriteAttribute("Value", ((DetectCallsignErrorSetupItem)elements[j]).Value);
					xmlWriter.WriteEndElement();
				}
				else if (elements[j] is ReportScoresSetupItem)
				{
					ReportScoresSetupItem item = elements[j] as ReportScoresSetupItem;
					if (item != null)
					{
						xmlWriter.WriteStartElement("ReportScoresSetupItem");
						// Version 3 adds the three column flags below. FromXml reads them only at
						// version 3 or higher, so older files keep the item's initial values.
						xmlWriter.WriteVersionAttribute(3);
						xmlWriter.WriteAttribute("ShowSummary", item.ShowSummary);
						xmlWriter.WriteAttribute("ShowCountryDetail", item.ShowCountryDetail);
						xmlWriter.WriteAttribute("ShowContinentDetail", item.ShowContinentDetail);
						xmlWriter.WriteAttribute("ShowCustomDetail", item.ShowCustomDetail);
						xmlWriter.WriteAttribute("ShowGroupTotal", item.ShowGroupTotal);

						// с версии 3
						xmlWriter.WriteAttribute("ColumnNameVisible", item.ColumnNameVisible);
						xmlWriter.WriteAttribute("ColumnOperatorsVisible", item.ColumnOperatorsVisible);
						xmlWriter.WriteAttribute("ColumnClubVisible", item.ColumnClubVisible);

						xmlWriter.WriteEndElement();
					}
				}
				else if (elements[j] is ReportMembersSetupItem)
				{
					ReportMembersSetupItem item = elements[j] as ReportMembersSetupItem;
					if (item != null)
					{
						xmlWriter.WriteStartElement("ReportMembersSetupItem");
						// Version 3 adds the column flags and SortBy, all of which FromXml skips
						// for older versions.
						xmlWriter.WriteVersionAttribute(3);
						xmlWriter.WriteAttribute("ShowSummary", item.ShowSummary);
						xmlWriter.WriteAttribute("ShowCountryDetail", item.ShowCountryDetail);
						xmlWriter.WriteAttribute("ShowContinentDetail", item.ShowContinentDetail);
						xmlWriter.WriteAttribute("ShowCustomDetail", item.ShowCustomDetail);
						
						// с версии 3
						xmlWriter.WriteAttribute("ColumnNameVisible", item.ColumnNameVisible);
						xmlWriter.WriteAttribute("ColumnOperatorsVisible", item.ColumnOperatorsVisible);
						xmlWriter.WriteAttribute("ColumnClubVisible", item.ColumnClubVisible);
						xmlWriter.WriteAttribute("ColumnSoapboxVisible", item.ColumnSoapboxVisible);
						xmlWriter.WriteAttribute("ColumnClaimedScoreVisible", item.ColumnClaimedScoreVisible);
						// The value goes through the Enum overload; FromXml reads it back by
						// passing typeof(ReportMembersSortBy) and casting the result.
						xmlWriter.WriteAttribute("SortBy", (Enum)item.SortBy);

						xmlWriter.WriteEndElement();
					}
				}
				else if (elements[j] is ReportMissingFilesSetupItem)
				{
					xmlWriter.WriteStartElement("ReportMissingFilesSetupItem");
					// The mode is written as an Enum and parsed back in FromXml with
					// typeof(ReportMissingFilesMode).
					xmlWriter.WriteAttribute("Mode", (Enum)((ReportMissingFilesSetupItem)elements[j]).Mode);
					xmlWriter.WriteEndElement();
				}
				else if (elements[j] is SmtpClientSetupItem)
				{
					// UserName and Password go through ToBase64 on this StringTransform. FromXml
					// decodes them with FromBase64 on an instance built from the same literal, so
					// both literals must stay equal for saved files to load.
					StringTransform ht = new StringTransform("YOUR-STRING-TRANSFORM-KEY");

					xmlWriter.WriteStartElement("SmtpClientSetupItem");
					xmlWriter.WriteAttribute("Host", ((SmtpClientSetupItem)elements[j]).Host);
					xmlWriter.WriteAttribute("Port", ((SmtpClientSetupItem) elements[j]).Port);
					xmlWriter.WriteAttribute("EnableSsl", ((SmtpClientSetupItem)elements[j]).EnableSsl);
					xmlWriter.WriteAttribute("UserName", ht.ToBase64(((SmtpClientSetupItem) elements[j]).UserName));
					xmlWriter.WriteAttribute("Password", ht.ToBase64(((SmtpClientSetupItem)elements[j]).Password));
					xmlWriter.WriteAttribute("FromAddress", ((SmtpClientSetupItem) elements[j]).FromAddress);
					xmlWriter.WriteAttribute("FromDisplayName", ((SmtpClientSetupItem)elements[j]).FromDisplayName);
					xmlWriter.WriteEndElement();
				}
				else
				{
					// Any element type without a branch here throws, with its type name as the
					// message. A new setup item type needs both a branch here and a matching
					// branch in FromXml.
					throw new ArgumentOutOfRangeException(elements[j].GetType().ToString());
				}
			}
		}

		/// <summary>
		/// Считывает настройки приложения из строки, заданной в xml-формате
		/// </summary>
		/// <param name="value">Строка в xml-формате, содержащая настройки приложения</param>
		/// <returns>Набор элементов, содержащих настройки приложения</returns>
		public SetupElements FromXml(string value)
		{
			// Null or empty input returns an empty collection, not null.
			SetupElements elements = new SetupElements();
			if (!string.IsNullOrEmpty(value))
			{
				UTF8Encoding enc = new UTF8Encoding();
				byte[] bytes = enc.GetBytes(value);

				MemoryStream memoryStream = null;
				XmlReaderHelper xmlReader = null;
				try
				{
					memoryStream = new MemoryStream(bytes);
					xmlReader = new XmlReaderHelper(memoryStream);

					// The two reads step past the declaration that ToXml writes. IsStartElement
					// then moves to the next content node and checks that it is the expected root.
					xmlReader.Read();
					xmlReader.Read();

					if (xmlReader.IsStartElement("QSOTournamentSetup"))
					{
						// Only groups that have an end tag are pushed, so the top of the stack is
						// always the innermost group still open at the reader's position.
						Stack<SetupGroup> groupStack = new Stack<SetupGroup>();
						while (xmlReader.Read())
						{
							if (xmlReader.IsStartElement("SetupGroup"))
							{
								SetupGroup setupGroup = new SetupGroup();
								setupGroup.Name = xmlReader.GetAttribute("Name");
								addChild(setupGroup, groupStack, elements);

								// An empty group such as <SetupGroup/> produces no end element, so
								// pushing it would keep it on the stack and wrongly take in the
								// siblings that follow it.
								if (!xmlReader.IsEmptyElement)
									groupStack.Push(setupGroup);
							}
							else if (xmlReader.IsStartElement("RoundsSetupGroup"))
							{
								RoundsSetupGroup setupGroup = new RoundsSetupGroup();
								setupGroup.Name = xmlReader.GetAttribute("Name");
								addChild(setupGroup, groupStack, elements);

								if (!xmlReader.IsEmptyElement)
									groupStack.Push(setupGroup);
							}
							else if (xmlReader.NodeType == XmlNodeType.EndElement)
							{
								// End tags of any other name are ignored, and the count check
								// stops an unmatched group end tag from popping an empty stack.
								if (xmlReader.Name.Equals("SetupGroup") || xmlReader.Name.Equals("RoundsSetupGroup"))
								{
									if (groupStack.Count > 0)
										groupStack.Pop();
								}
							}
							else if (xmlReader.IsStartElement("RoundSetupItem") || xmlReader.IsStartElement("SimpleRoundsSetupItem"))
							{
								RoundSetupItem roundsItem = new RoundSetupItem();

								int version = xmlReader.GetVersionAttribute();
								if (version <= 1)
								{
									roundsItem.Starts = xmlReader.GetAttributeDateTimeG("Start", roundsItem.Starts);
									roundsItem.Ends = xmlReader.GetAttributeDateTimeG("Stop", roundsItem.Ends);
									// Version 1 stored the duration as TimeSpan text, which is cut
									// to whole minutes: "01:30:00" gives 90 and "00:00:45" gives
									// 0. This branch has no default, and a missing or malformed
									// value makes TimeSpan.Parse throw.
									TimeSpan roundDuration = TimeSpan.Parse(xmlReader.GetAttribute("RoundDuration"));
									roundsItem.RoundDuration = (int)roundDuration.TotalMinutes;
								}
								else
								{
									roundsItem.Starts = xmlReader.GetAttributeDateTimeG("Starts", roundsItem.Starts);
									roundsItem.Ends = xmlReader.GetAttributeDateTimeG("Ends", roundsItem.Ends);
									// In this and the later reads, the item's current value is
									// passed as the default the helper is given for that
									// attribute.
									roundsItem.RoundDuration = xmlReader.GetAttribute("RoundDuration", roundsItem.RoundDuration);
								}
								addChild(roundsItem, groupStack, elements);
							}
							else if (xmlReader.IsStartElement("TimeDiffSetupItem"))
							{
								TimeDiffSetupItem item = new TimeDiffSetupItem();
								item.Value = xmlReader.GetAttribute("Value", item.Value);
								addChild(item, groupStack, elements);
							}
							else if (xmlReader.IsStartElement("ApproveMissingSetupItem"))
							{
								ApproveMissingSetupItem item = new ApproveMissingSetupItem();
								int version = xmlReader.GetVersionAttribute();

								item.Approve = xmlReader.GetAttribute("Approve", item.Approve);
								// Files at version 1 or lower kept the count under the name
								// LinkCount.
								if (version <= 1)
									item.RefCount = xmlReader.GetAttribute("LinkCount", item.RefCount);
								else
									item.RefCount = xmlReader.GetAttribute("RefCount", item.RefCount);

								addChild(item, groupStack, elements);
							}
							else if (xmlReader.IsStartElement("ApprovePartnerMistakesSetupItem"))
							{
								ApprovePartnerMistakesSetupItem item = new ApprovePartnerMistakesSetupItem();
								item.Value = xmlReader.GetAttribute("Value", item.Value);
								addChild(item, groupStack, elements);
							}
							else if (xmlReader.IsStartElement("DetectCallsignErrorSetupItem"))
							{
								DetectCallsignErrorSetupItem item = new DetectCallsignErrorSetupItem();
								item.Value = xmlReader.GetAttribute("Value", item.Value);
								addChild(item, groupStack, elements);
							}
							else if (xmlReader.IsStartElement("ReportScoresSetupItem"))
							{
								int version = xmlReader.GetVersionAttribute();

								ReportScoresSetupItem item = new ReportScoresSetupItem();
								item.ShowSummary = xmlReader.GetAttribute("ShowSummary", item.ShowSummary);
								item.ShowCountryDetail = xmlReader.GetAttribute("ShowCountryDetail", item.ShowCountryDetail);
								item.ShowContinentDetail = xmlReader.GetAttribute("ShowContinentDetail", item.ShowContinentDetail);
								item.ShowCustomDetail = xmlReader.GetAttribute("ShowCustomDetail", item.ShowCustomDetail);
								item.ShowGroupTotal = xmlReader.GetAttribute("ShowGroupTotal", item.ShowGroupTotal);

								// For files below version 3, the three column flags keep the
								// values a new ReportScoresSetupItem starts with.
								if (version >= 3)
								{
									item.ColumnNameVisible = xmlReader.GetAttribute("ColumnNameVisible", item.ColumnNameVisible);
									item.ColumnOperatorsVisible = xmlReader.GetAttribute("ColumnOperatorsVisible", item.ColumnOperatorsVisible);
									item.ColumnClubVisible = xmlReader.GetAttribute("ColumnClubVisible", item.ColumnClubVisible);
								}

								addChild(item, groupStack, elements);
							}
							else if (xmlReader.IsStartElement("ReportMembersSetupItem"))
							{
								int version = xmlReader.GetVersionAttribute();

								ReportMembersSetupItem item = new ReportMembersSetupItem();
								item.ShowSummary = xmlReader.GetAttribute("ShowSummary", item.ShowSummary);
								item.ShowCountryDetail = xmlReader.GetAttribute("ShowCountryDetail", item.ShowCountryDetail);
								item.ShowContinentDetail = xmlReader.GetAttribute("ShowContinentDetail", item.ShowContinentDetail);
								item.ShowCustomDetail = xmlReader.GetAttribute("ShowCustomDetail", item.ShowCustomDetail);

								if (version >= 3)
								{
									item.ColumnNameVisible = xmlReader.GetAttribute("ColumnNameVisible", item.ColumnNameVisible);
									item.ColumnOperatorsVisible = xmlReader.GetAttribute("ColumnOperatorsVisible", item.ColumnOperatorsVisible);
									item.ColumnClubVisible = xmlReader.GetAttribute("ColumnClubVisible", item.ColumnClubVisible);
									item.ColumnSoapboxVisible = xmlReader.GetAttribute("ColumnSoapboxVisible", item.ColumnSoapboxVisible);
									item.ColumnClaimedScoreVisible = xmlReader.GetAttribute("ColumnClaimedScoreVisible", item.ColumnClaimedScoreVisible);
									// SortBy is read only from version 3 on; the result comes back
									// as object and is cast to the enum.
									item.SortBy = (ReportMembersSortBy) xmlReader.GetAttribute("SortBy", typeof(ReportMembersSortBy), item.SortBy);
								}

								addChild(item, groupStack, elements);
							}
							else if (xmlReader.IsStartElement("ReportMissingFilesSetupItem"))
							{
								ReportMissingFilesSetupItem item = new ReportMissingFilesSetupItem();
								item.Mode = (ReportMissingFilesMode) xmlReader.GetAttribute("Mode", typeof(ReportMissingFilesMode), item.Mode);
								addChild(item, groupStack, elements);
							}
							else if (xmlReader.IsStartElement("SmtpClientSetupItem"))
							{
								// This must use the same literal as the writer; otherwise
								// FromBase64 cannot recover the user name and password that ToXml
								// stored.
								StringTransform ht = new StringTransform("YOUR-STRING-TRANSFORM-KEY");
								
								SmtpClientSetupItem item = new SmtpClientSetupItem();
								item.Host = xmlReader.GetAttribute("Host", item.Host);
								item.Port = xmlReader.GetAttribute("Port", item.Port);
								item.EnableSsl = xmlReader.GetAttribute("EnableSsl", item.EnableSsl);
								// The encoded value passes through FromBase64, and the result is
								// stored as plain text on the item.
								item.UserName = ht.FromBase64(xmlReader.GetAttribute("UserName", item.UserName));
								item.Password = ht.FromBase64(xmlReader.GetAttribute("Password", item.Password));
								item.FromAddress = xmlReader.GetAttribute("FromAddress", item.FromAddress);
								item.FromDisplayName = xmlReader.GetAttribute("FromDisplayName", item.FromDisplayName);

								addChild(item, groupStack, elements);
							}
						}

						// Only the RoundsSetupGroup that GetSetupElement returns is sorted after
						// loading; all other groups keep the order in which they appear in the
						// file.
						RoundsSetupGroup roundsGroup = elements.GetSetupElement(typeof(RoundsSetupGroup)) as RoundsSetupGroup;
						if (roundsGroup != null)
							roundsGroup.Childs.Sort();
					}
					else
						throw new GuidedException(Resources.InvalidXMLStructureQSOTournament);
				}
				finally
				{
					// This runs on both normal and failed reads, including a TimeSpan parse error
					// or the invalid-root exception. The reader is closed before the stream it
					// reads from.
					if (xmlReader != null)
						xmlReader.Close();

					if (memoryStream != null)
						memoryStream.Close();
				}
			}

			return elements;
		}

		/// <summary>
		/// Each element goes to the innermost open group, or to the top-level collection when no
		/// group is open.
		/// </summary>
		private void addChild(ISetupElement item, Stack<SetupGroup> groupStack, SetupElements elements)
		{
			if (groupStack.Count == 0)
				elements.Add(item);
			else
				groupStack.Peek().Childs.Add(item);
		}

		/// <summary>
		/// Сохраняет в файл настройки приложения, заданные в xml-формате
		/// </summary>
		/// <param name="fileName">Имя файла</param>
		/// <param name="elements">Настройки приложения</param>
		/// <exception cref="IOException">fileName задан пустой строкой, содержит только пробелы или недопустимые символы
		/// </exception>
		public void SaveToFile(string fileName, SetupElements elements)
		{
			// A null collection gives an empty xml string, in which case no file is created and an
			// existing file is left unchanged.
			string xml = this.ToXml(elements);

			if (!string.IsNullOrEmpty(xml))
			{
				// StreamWriter(string) replaces any existing file with this name and writes UTF-8
				// text.
				using (StreamWriter streamWriter = new StreamWriter(fileName))
				{
					streamWriter.Write(xml);
				}
			}
		}

		/// <summary>
		/// Загружает настройки приложения из файла, заданные в xml-формате
		/// </summary>
		/// <param name="fileName">Имя файла</param>
		/// <returns>Набор элементов, содержащих настройки приложения</returns>
		/// <exception cref="IOException">fileName задан пустой строкой, содержит только пробелы или недопустимые символы
		/// </exception>
		/// <exception cref="FileNotFoundException">Невозможно найти файл fileName</exception>
		public SetupElements LoadFromFile(string fileName)
		{
			// OpenText reads the file as UTF-8, and the whole text goes to FromXml, so an empty
			// file gives an empty collection.
			FileInfo fi = new FileInfo(fileName);
			StreamReader sr = fi.OpenText();
			string xml = sr.ReadToEnd();
			sr.Close();

			return this.FromXml(xml);
		}
	}
}
