/*
 * Base post-processor that lets the user choose which object properties remain after an export.
 * PostProcess shows a modal filter dialog over the tool's unique properties, then narrows every
 * geometry's property set to the accepted ones, optionally under a splash screen. FilterEnabled
 * turns the whole step off for presets that must run without interaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendaZa;
using prirozo;
using solsaBex;
using fennoNor.garvotor_common;
using Object = System.Object;

namespace lorsaTra.Common
{

    public class UiCpixmlPropertyFilter : PropertyChangedBase, ICpixmlExportPostProcessor
    {
        public UiCpixmlPropertyFilter(Form owner)
        {
            _owner = owner;
            UseProgressBar = true;
            FilterEnabled = true;
        }

        private readonly Form _owner;

        private bool _useProgressBar;
        [System.ComponentModel.Browsable(false)]
        public virtual bool UseProgressBar
        {
            get { return _useProgressBar; }
            set { SetValue(ref _useProgressBar, value); }
        }

        private bool _filterEnabled;
        [System.ComponentModel.Browsable(false)]
        public bool FilterEnabled
        {
            get { return _filterEnabled; }
            set { SetValue(ref _filterEnabled, value); }
        }

        public virtual void PostProcess(CpixmlExportTool tool)
        {
            FilterProperties(tool);
        }

        private void FilterProperties(CpixmlExportTool tool)
        {
            // Checks run in order: a null tool or a disposed owner throws, and a disabled filter
            // or a tool with no properties returns before any dialog appears.
            if (tool == null)
            {
                throw new ArgumentNullException(nameof(tool));
            }
            if (_owner.IsDisposed)
            {
                throw new ObjectDisposedException(_owner.ToString());
            }
            if (!FilterEnabled)
            {
                return;
            }

            var properties = tool.GetUniqueProperties();
            if (properties.Count == 0)
            {
                return;
            }

            HashSet<CpixmlExportTool.PropertyBaseCpixml> accepted;
            var filter = new xCtrlFilterPropertiesExport(properties);
            var dialog = new garvotorForm("Objektdaten filtern", false, false, filter);
            // These settings keep the modal dialog above other windows and show it in the taskbar.
            dialog.TopMost = true;
            dialog.ShowInTaskbar = true;
            using (dialog)
            {
                dialog.ShowDialog(_owner);
                // A null Result becomes an empty set, and the results are collected using the
                // TypeAndNameEquality comparer.
                accepted = filter.Result?.ToHashSet(CpixmlExportTool.PropertyBaseCpixml.TypeAndNameEquality) ?? new HashSet<CpixmlExportTool.PropertyBaseCpixml>();
            }

            if (UseProgressBar)
            {
                SplashScreenBaustellenManager.Start("Objektdaten werden angepasst", "Bitte haben Sie einen Moment geduld", _owner, null);
            }

            // An empty accepted set clears every geometry's properties. Otherwise each property
            // set keeps only the members also found in accepted, so accepting two of ten
            // properties leaves at most those two per geometry.
            if (accepted.Count == 0)
            {
                foreach (var geometry in tool.GetAllGeometries())
                {
                    geometry.PropertySet.Clear();
                }
            }
            else
            {
                foreach (var geometry in tool.GetAllGeometries())
                {
                    geometry.PropertySet.IntersectWith(accepted);
                }
            }

            if (UseProgressBar)
            {
                SplashScreenBaustellenManager.Stop(_owner);
            }


        }
    }
    
}
