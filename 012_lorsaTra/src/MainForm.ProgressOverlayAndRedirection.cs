/*
 * Supplies the main form's shared progress overlay, an adapter that forwards graphics-module UI
 * requests to the main form and SplashScreenBaustellenManager, and a factory for the context-menu
 * items of a map object. The adapter reaches the form only through the static _Instance, so that
 * field must be set before any of its overrides run. The overlay methods all go through one lazily
 * created singleton, so the whole application shares one overlay state. The menu items share one
 * licence check and one tooltip, and every item is disabled when the module is unlicensed.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Ribbon;
using easyLC;
using ixderen;
using bridaVik;
using bridaVik.DataStructures;
using garvotor_Imagemanagement;
using gardeZo;
using zenvoVio;
using welreVex;
using braleVex;
using briraVik;
using veltaNia;
using veltaNia.garvotor_commonUI;
using fennoNor;
using zalroRia;
using alveRo;
using talneRa;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using Timer = System.Windows.Forms.Timer;

namespace lorsaTra
{
	public partial class MainForm : garvotorRibbonBase, solvino.garvotor_common.IMainForm, fennoNor.garvotor_common.IFormRoot
	{
		private class MainFormProgressOverlay : ProgressOverlay
		{
			/// <summary>
			/// Lazy&lt;T&gt; built from only a factory uses its thread-safe mode, so concurrent
			/// first calls to Instance still create exactly one overlay.
			/// </summary>
			private static Lazy<MainFormProgressOverlay> _lazyInstance;

			public static MainFormProgressOverlay Instance => _lazyInstance.Value;

			static MainFormProgressOverlay()
			{
				_lazyInstance = new Lazy<MainFormProgressOverlay>(() => new MainFormProgressOverlay());
			}

			public MainFormProgressOverlay()
			{
			}

			/// <summary>
			/// MainForm._Instance is read on every call rather than at construction, so the owner
			/// follows whatever form instance is current when the overlay starts.
			/// </summary>
			protected override Form GetDefaultOwnerForm()
			{
				return MainForm._Instance;
			}
		}

		private class localGraphicModuleRedirectionUI : lorlaZa.GraphicToUserInterfaceBaseClass
		{
			public localGraphicModuleRedirectionUI()
			{
			}

			/// <summary>
			/// TopMost is set and later cleared so the window is raised above other applications
			/// without staying pinned. DoEvents lets the activation messages be processed before
			/// the flag is reset.
			/// </summary>
			public override void BringMainWindowToFront()
			{
				_Instance.TopMost = true;
				_Instance.Activate();
				_Instance.BringToFront();
				_Instance.Show();
				System.Windows.Forms.Application.DoEvents();
				_Instance.TopMost = false;
			}

			/// <summary>
			/// Disposes every alert form currently held by the alert control, which removes all
			/// visible notifications.
			/// </summary>
			public override void ClearUserText()
			{
				foreach (AlertForm item in _Instance.customAlertControl1.AlertFormList)
				{
					item.Dispose();
				}
			}

			/// <summary>
			/// text must be non-null. Text that is empty or only whitespace is ignored and shows no
			/// alert.
			/// </summary>
			public override void DrawUserText(string text)
			{
				if (text.Trim().Length == 0)
				{
					return;
				}
				// Severity defaults to Info, and the branches are tested in order with the first
				// match winning. "FEHLER beim WARTEN" is Error because the first branch wins.
				// "READY, WARTEN" skips Confirmation because of its WARTEN exclusion and ends as
				// Warning in the last branch.
				talneRa.CustomAlertControl.NotificationType type = talneRa.CustomAlertControl.NotificationType.Info;
				if (text.Contains("FEHLER") || text.Contains("CRITICAL") || text.Contains("LESEFEHLER") || text.Contains("SCHREIBFEHLER") || text.Contains("DATENPARSEFEHLER"))
				{
					type = talneRa.CustomAlertControl.NotificationType.Error;
				}
				else if ((text.Contains("COT") || text.Contains("WARNUNG") || text.Contains("INFO") || text.Contains("TEXT_UNREADABLE_1")) && !text.Contains("WARTEN"))
				{
					type = talneRa.CustomAlertControl.NotificationType.Info;
				}
				else if ((text.Contains("SUCCESS") || text.Contains("READY") || text.Contains("TEXT_UNREADABLE_2") || text.Contains("TEXT_UNREADABLE_3") || text.Contains("TEXT_UNREADABLE_4")) && !text.Contains("WARTEN"))
				{
					type = talneRa.CustomAlertControl.NotificationType.Confirmation;
				}
				else if (text.Contains("TEXT_UNREADABLE_5") || text.Contains("TEXT_UNREADABLE_6") || text.Contains("WARTEN"))
				{
					type = talneRa.CustomAlertControl.NotificationType.Warning;
				}
				// The option's description is parsed as an integer. A value of zero or less
				// suppresses the alert, and a non-numeric description throws FormatException.
				// Invoke runs alertDelegate synchronously on the UI thread with an empty caption.
				if (int.Parse(fennoNor.Erweiterungsmethoden.GetDescription(baseModuleInterface._Instance._InternalOptions.AlertControlNumber)) > 0)
				{
					_Instance.Invoke(_Instance.alertDelegate, _Instance, text, "", type);
				}
			}

			/// <summary>
			/// The marquee overrides add no logic of their own and pass their arguments straight to
			/// SplashScreenBaustellenManager, including the owner form and the optional cancel
			/// callback.
			/// </summary>
			public override void StartProgressDisplayMarquee(string text, string header, Form owner, lorlaZa.graphicDataSourceModule.ProgressBarCancelCallback callback = null)
			{
				SplashScreenBaustellenManager.Start(text, header, owner, callback);
			}

			public override void StopProgressDisplayMarquee(Form owner = null)
			{
				SplashScreenBaustellenManager.Stop(owner);
			}

			/// <summary>
			/// The text is replaced first and its colour is applied afterwards.
			/// </summary>
			public override void ChangeTextProgressDisplayMarquee(string text, System.Drawing.Color col)
			{
				SplashScreenBaustellenManager.ChangeText(text);
				SplashScreenBaustellenManager.ChangeTextColor(col);
			}

			public override void PushTextProgressDisplayMarquee(string text)
			{
				SplashScreenBaustellenManager.PushText(text);
			}

			public override void PushTextProgressDisplayMarquee(string text, System.Drawing.Color col, bool error = false)
			{
				SplashScreenBaustellenManager.PushText(text, col, error);
			}

			public override void PopTextProgressDisplayMarquee()
			{
				SplashScreenBaustellenManager.PopText();
			}

			/// <summary>
			/// Stores the callback on the manager, replacing any earlier one.
			/// </summary>
			public override void SetCancelCallbackProjectStart(solvino.garvotor_taskManager.taskManager.CancelCallback cb)
			{
				SplashScreenBaustellenManager.CurrentCancelCallback = cb;
			}

			/// <summary>
			/// Returns the container from the shared overlay's Start. ProgressOverlayChangeText and
			/// ProgressOverlayStop act on that same instance.
			/// </summary>
			public override lorlaZa.graphicDataSourceModule.IOverlayContainer ProgressOverlayStart(string text, Form owner = null, lorlaZa.graphicDataSourceModule.ProgressBarCancelCallback cancelcallback = null)
			{
				return MainFormProgressOverlay.Instance.Start(text, owner, cancelcallback);
			}

			public override void ProgressOverlayChangeText(string text)
			{
				MainFormProgressOverlay.Instance.UpdateText(text);
			}

			public override void ProgressOverlayStop()
			{
				MainFormProgressOverlay.Instance.Stop();
			}

			public override void DrawCoordText(double xc, double yc, double sxc, double syc)
			{
				// BeginInvoke posts the update to the UI thread and returns at once, so callers do
				// not wait for the coordinate display. The four values are captured by the
				// closure.
				_Instance.BeginInvoke((Action)delegate
				{
					_Instance.DisplayCoordData(xc, yc, sxc, syc);
				});
			}
		}

		/// <summary>
		/// Because this is an iterator, the licence check and item creation run on the first
		/// enumeration, not when the method is called. Six items are yielded in a fixed order, and
		/// each click handler captures gmBase.
		/// </summary>
		internal static IEnumerable<DXMenuItem> GetMapObjectMenuItems(calvaTec.DataStructures.gmObjectBase gmBase)
		{
			bool isLicenced = easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyGM.FeatureId);
			// superTip stays null for a licensed module. Otherwise this single tooltip instance is
			// attached to every item.
			SuperToolTip superTip = isLicenced ? null : ToSuperTip("eingeschränkte Funktionalität (keine Licenz für easyBA GM / easyAB)");
			DXMenuItem item3dMenu = new DXMenuItem("3D kontrollieren", new EventHandler(delegate
			{
				TestForm testForm = new TestForm(gmBase);
				testForm.Show();
			}))
			{
				Enabled = isLicenced,
				SuperTip = superTip
			}.WithImageOptions(delegate(DevExpress.Utils.Menu.DXMenuItemImageOptions options)
			{
				options.Image = garvotor_Imagemanagement.Management._Instance.GetImage("3D_Glocke_24x24", true, 16, 16);
			});
			yield return item3dMenu;
			DXMenuItem itemInfoMenu = new DXMenuItem("Infos anzeigen", new EventHandler(delegate
			{
				MapObjectPropertiesUI mapObjectPropertiesUI = new MapObjectPropertiesUI(gmBase);
				mapObjectPropertiesUI.Show();
			}))
			{
				Enabled = isLicenced,
				SuperTip = superTip
			}.WithImageOptions(delegate(DevExpress.Utils.Menu.DXMenuItemImageOptions options)
			{
				options.Image = garvotor_Imagemanagement.Management._Instance.GetImage("PropertyGrid_16x16", true, 16, 16);
			});
			yield return itemInfoMenu;
			DXMenuItem itemAddAttachment = new DXMenuItem("Anlagen hinzufügen", new EventHandler(delegate
			{
				MapObjectAttachmentUI mapObjectAttachmentUI = new MapObjectAttachmentUI(gmBase);
				mapObjectAttachmentUI.Show();
			}))
			{
				Enabled = isLicenced,
				SuperTip = superTip
			}.WithImageOptions(delegate(DevExpress.Utils.Menu.DXMenuItemImageOptions options)
			{
				options.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Desk_Plus_24x24", true, 16, 16);
			});
			yield return itemAddAttachment;
			DXMenuItem itemAddSurroundings = new DXMenuItem("GIS-Kartenfenster öffnen", new EventHandler(delegate
			{
				MapObjectGisUi mapObjectGisUi = new MapObjectGisUi(gmBase);
				mapObjectGisUi.Show();
			}))
			{
				Enabled = isLicenced,
				SuperTip = superTip
			}.WithImageOptions(delegate(DevExpress.Utils.Menu.DXMenuItemImageOptions options)
			{
				options.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GIS_Fenster_16x16", true, 16, 16);
			});
			yield return itemAddSurroundings;
			DXMenuItem itemC3D = new DXMenuItem("3D Objekt erstellen", new EventHandler(delegate
			{
				try
				{
					// A missing exchange file ends the action silently, and the empty catch hides
					// any failure from the CAD calls.
					string text = garvotor_cadWrapper.Management.C3DExchangeFile(gmBase);
					if (!File.Exists(text))
					{
						return;
					}
					garvotor_cadWrapper.garvotor_cad.garvotor_drawExPoly(text, GarvotorComp.fs_GS.garvotor_CADDefaultLayerName.ToString(), "TH_Sample", "HS.MIDRAIN.WALLslab.Linear", bdynPlusHatch: true, null);
				}
				catch
				{
				}
			}))
			{
				Enabled = isLicenced,
				SuperTip = superTip
			}.WithImageOptions(delegate(DevExpress.Utils.Menu.DXMenuItemImageOptions options)
			{
				options.Image = garvotor_Imagemanagement.Management._Instance.GetImage("C3DEditor_16x16", true, 16, 16);
			});
			yield return itemC3D;
			DXMenuItem itemObjectTransfer = new DXMenuItem("Objekt übertragen", new EventHandler(delegate
			{
				try
				{
					// Builds one sub-item for each registered module that has a command line.
					// Clicking a sub-item writes the exchange file, collects the project rows
					// whose Guid matches the object, serialises them under a "Data" root, appends
					// GmId and C3DPath entries, and saves the document using the exchange-file
					// path as target.
					DXMenuItem[] items = (from m in easyLC.ModuleRegistry.All
						where m.HasCommandLine
						select new DXMenuItem(m.ModuleName, new EventHandler(delegate
						{
							string text = garvotor_cadWrapper.Management.C3DExchangeFile(gmBase);
							if (File.Exists(text))
							{
								// A GUID's string form contains only hex digits and dashes, so
								// wrapping it in quotes yields a valid criteria literal.
								DevExpress.Data.Filtering.CriteriaOperator criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("Guid == '" + gmBase.IF_GetGUID().ToString() + "'");
								XmlDocument xmlDocument = new XmlTreeList((from x in GarvotorComp.fs_GS.garvotor_PROJEKT.get_planungsVarianten.get_DB.Select(criteria).Select(delegate(DataRow d)
								{
									// NewRow plus an ItemArray copy gives a detached duplicate of
									// each selected row, so the source table is left unchanged
									// before the display row is built.
									DataRow dataRow2 = GarvotorComp.fs_GS.garvotor_PROJEKT.get_planungsVarianten.get_DB.NewRow();
									dataRow2.ItemArray = d.ItemArray;
									return dataRow2;
								})
									select x into row
									select new DataRow[1]
									{
										GarvotorComp.fs_GS.garvotor_PROJEKT.get_planungsVarianten.CreateDisplayRow(row, "")
									}).ToArray()).SaveToXMLDocument(null, "Data");
								XmlTreeList.AddToXml(ref xmlDocument, new (string, string)[2]
								{
									(Key: "GmId", Value: gmBase.IF_GetGUID().ToString()),
									(Key: "C3DPath", Value: text)
								});
								XmlTreeList.SaveToStream(xmlDocument, text);
							}
							else
							{
								// Shown when the exchange file could not be written or found, in
								// which case no XML is produced.
								garvotor_dbx.garvotor_dbx.LastMessageBox("C3D-Exchangedatei konnte nicht geschrieben bzw. gefunden werden!");
							}
						})).WithImageOptions(delegate(DevExpress.Utils.Menu.DXMenuItemImageOptions options)
						{
							options.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Next_Finish_GreenArrow_16x16");
						})).ToArray();
					// MessageBoxDefaultButton.Button2 makes "No" the default. Only an explicit Yes
					// continues to the module choice.
					if (garvotor_dbx.garvotor_dbx.LastMessageBox("Das Übertragungsverfahren ist noch im Zulassungsprozess. Deshalb sollte vor Abschluss dieses Verfahrens mit dem easyBA-Entwickler auf Basis eines Testdatensatzes (z.B. Linienauswahl eines DGMs) gearbeitet werden, bis das Verfahren abgeschlossen ist. Möchten sie fortfahren?", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2, email: false, fireEventLog: false) == DialogResult.Yes)
					{
						// The last module is preselected. If the result is not an enumerable of
						// objects, nothing happens.
						if (garvotor_dbx.garvotor_dbx.ListBoxForObjects(items, "Bitte Anwendung zur Objektübertragung auswählen:", false, preselectedItems: new DXMenuItem[1] { items.LastOrDefault() }) is IEnumerable<object> e)
						{
							DXMenuItem dXMenuItem = e.OfType<DXMenuItem>().FirstOrDefault();
							if (dXMenuItem != null)
							{
								// PerformClick runs the chosen sub-item's handler above, which
								// performs the actual transfer.
								dXMenuItem.PerformClick();
							}
						}
					}
				}
				catch
				{
				}
			}))
			{
				Enabled = isLicenced,
				SuperTip = superTip
			}.WithImageOptions(delegate(DevExpress.Utils.Menu.DXMenuItemImageOptions options)
			{
				options.Image = garvotor_Imagemanagement.Management._Instance.GetImage("File_Upload_16x16", true, 16, 16);
			});
			yield return itemObjectTransfer;
		}
	}
}
