/*
 * Loads ribbon tooltip settings from a JSON file in the Ribbon folder under the configured path
 * and turns them into DevExpress SuperToolTips. A ribbon is matched by its Name and each of its
 * bar items by name. The single instance loads the file when first accessed, and
 * ApplySuperToolTips uses whatever list was last loaded. A separately created, shared
 * ToolTipController can be attached to editors and ribbons.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using zendaZa;
using WelvaNix;
using veltaNia.zalvoVex;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace veltaNia.zalvoVex
{
	public class ToolTipManager
	{
		private static DevExpress.Utils.ToolTipController _globalToolTipController;
		private static ToolTipManager _instance;
		private List<RibbonConfig> _ribbonConfigs;
		private const string DefaultFontFamilyTitle = "Segoe UI Semibold";
		private const string DefaultFontFamilyContent = "Segoe UI";
		private const int TitleFontSize = 14;
		private const int ContentFontSize = 10;

		private static readonly object _lock = new object();

		public static ToolTipManager Instance
		{
			get
			{
				// Double-checked locking: the outer check skips the lock once the instance exists,
				// and the inner check stops two threads that both passed the outer check from each
				// creating one.
				if (_instance == null)
				{
					lock (_lock)
					{
						if (_instance == null)
						{
							_instance = new ToolTipManager(
									"superToolTips.json"); // Pfad zur Konfigurationsdatei
						}
					}
				}

				return _instance;
			}
		}

		// Optionaler öffentlicher Zugriff auf ToolTipController
		public static DevExpress.Utils.ToolTipController ControllerInstance
		{
			get
			{
				if (_globalToolTipController == null)
				{
					// Delays are in milliseconds: 1.3 s before showing, 100 ms between tips, up to
					// 50 s visible.
					_globalToolTipController = new DevExpress.Utils.ToolTipController
					{
						InitialDelay = 1300,
						ReshowDelay = 100,
						AutoPopDelay = 50000,
						ToolTipType = DevExpress.Utils.ToolTipType.SuperTip,
						AllowHtmlText = true,
						KeepWhileHovered = true
					};

					_globalToolTipController.Appearance.Font = new Font(DefaultFontFamilyContent, 10f, FontStyle.Regular);
					_globalToolTipController.AppearanceTitle.Font = new Font(DefaultFontFamilyTitle, 14f, FontStyle.Regular);
				}

				return _globalToolTipController;
			}
		}

		private ToolTipManager(string configPath)
		{
			LoadConfig(configPath);
		}

		public void ReloadConfig(string configPath)
		{
			LoadConfig(configPath);
		}

		public void ApplySuperToolTips(RibbonControl ribbonControl)
		{
			// Nothing is applied if no config has been loaded or the JSON deserialized to null.
			if (_ribbonConfigs == null) return;

			// Uses the first config whose Name equals the ribbon control's Name.
			RibbonConfig? ribbonConfig = _ribbonConfigs.Find(r => r.Name == ribbonControl.Name);
			if (ribbonConfig == null) return;

			foreach (var barItemConfig in ribbonConfig.BarItems)
			{
				BarItem barItem = ribbonControl.Items[barItemConfig.Name];
				// Names missing from the ribbon are skipped, and bar items without a config keep
				// their existing tooltip.
				if (barItem != null)
				{
					barItem.SuperTip = CreateSuperToolTip(barItemConfig);
				}
			}
		}

		private SuperToolTip CreateSuperToolTip(BarItemConfig config)
		{
			var superTip = new SuperToolTip();

			// Title-Item
			var titleItem = new ToolTipTitleItem()
			{
				Text = config.Title
			};
			// The title is bold here, unlike the regular title font set on the shared controller.
			titleItem.Appearance.Font = new Font(DefaultFontFamilyTitle, TitleFontSize, FontStyle.Bold);

			// Trenn-Linie
			var separator = new ToolTipSeparatorItem();

			// Content-Item
			var contentItem = new ToolTipItem()
			{
				Text = config.Content
			};
			contentItem.Appearance.Font = new Font(DefaultFontFamilyContent, ContentFontSize, FontStyle.Regular);

			// Bild
			if (!string.IsNullOrWhiteSpace(config.ImagePath))
			{
				// The image is loaded only if the path is non-blank and the file exists; otherwise
				// the tip shows text only, and a relative path is resolved against the current
				// working directory.
				if (File.Exists(config.ImagePath))
				{
					Image img = Image.FromFile(config.ImagePath);
					contentItem.ImageOptions.Image = img;
				}
			}

			// Zusammenführen
			superTip.Items.Add(titleItem);
			superTip.Items.Add(separator);
			superTip.Items.Add(contentItem);

			return superTip;
		}

		private void LoadConfig(string configFile)
		{
			// For example, "superToolTips.json" resolves to
			// <Konfigurationspfad>/Ribbon/superToolTips.json.
			string configPath = Path.Combine(Pfade._Instance._Konfigurationspfad, "Ribbon", configFile);

			if (!File.Exists(configPath))
			{
				DialogResult result = garvotorMessageBox.ShowMessage($"Konfigurationsdatei nicht gefunden: {configPath}", "Fehler");
				// Returning here leaves _ribbonConfigs unchanged, so a failed reload keeps the
				// previously loaded settings.
				return;
			}

			string json = File.ReadAllText(configPath);
			// Replaces the whole list; entries from an earlier load are not merged.
			_ribbonConfigs = JsonConvert.DeserializeObject<List<RibbonConfig>>(json);
		}

		public static void AssignToolTipControllerBaseEdit(DevExpress.XtraEditors.BaseEdit control)
		{
			// Null controls are ignored; otherwise the shared controller is created on first use.
			if (control != null)
			{
				control.ToolTipController = ControllerInstance;
			}
		}

		public static void AssignToolTipControllerRibbon(RibbonControl ribbonControl)
		{
			if (ribbonControl != null)
			{
				ribbonControl.ToolTipController = ControllerInstance;
			}
		}
	}

	/// <summary>
	/// The JSON file is an array of these objects, each with a ribbon Name and its BarItems.
	/// </summary>
	public class RibbonConfig
	{
		[JsonProperty("Name")]
		public string Name { get; set; }
		[JsonProperty("BarItems")]
		public List<BarItemConfig> BarItems { get; set; }
	}

	public class BarItemConfig
	{
		[JsonProperty("Name")]
		public string Name { get; set; }
		[JsonProperty("Title")]
		public string Title { get; set; }
		[JsonProperty("Content")]
		public string Content { get; set; }
		[JsonProperty("ImagePath")]
		public string? ImagePath { get; set; }

	}
}
