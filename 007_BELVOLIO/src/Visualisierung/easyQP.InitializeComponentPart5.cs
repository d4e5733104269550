/*
 * Configures the easyQP form's menus, print preview, layout panels and message image list, wiring
 * each menu click to its handler; many commands start disabled.
 */
namespace BELVOLIO.Visualisierung;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

/// <summary>
/// PI/Zentrale-Anwendung easyQP
/// </summary>
public partial class easyQP : Form
{
  #region Aufbau der Dialoge (System.Component Designer)

  /// <summary>
  /// Images and icons load from the easyQP resource file, keyed by control name plus property, such
  /// as "miCPabs.Image".
  /// </summary>
  private void InitializeComponentPart5()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(easyQP));

    this.miPrintHL.Size = new System.Drawing.Size(394, 34);
    this.miPrintHL.Text = "Vermarken (D_ATP_MarkieHoehenfixpunkte)...";
    this.miPrintHL.ToolTipText = "Höhengrenzpunkte drucken";
    this.miPrintHL.Click += new System.EventHandler(this.PrintHL_Click);

    this.miPrintSurface.Enabled = false;
    this.miPrintSurface.Image = (System.Drawing.Image)(resources.GetObject("miPrintSurface.Image"));
    this.miPrintSurface.Name = "miPrintSurface";
    this.miPrintSurface.Size = new System.Drawing.Size(394, 34);
    this.miPrintSurface.Text = "Road-Polygon drucken...";
    this.miPrintSurface.ToolTipText = "Begrenzungspunkte des ROAD-Polygons drucken";
    this.miPrintSurface.Click += new System.EventHandler(this.PrintSurface_Click);

    this.miPrintSurfaceElling.Enabled = false;
    this.miPrintSurfaceElling.Image = (System.Drawing.Image)(resources.GetObject("miPrintSurfaceElling.Image"));
    this.miPrintSurfaceElling.Name = "miPrintSurfaceElling";
    this.miPrintSurfaceElling.Size = new System.Drawing.Size(394, 34);
    this.miPrintSurfaceElling.Text = "Elling-Tabelle drucken...";
    this.miPrintSurfaceElling.Click += new System.EventHandler(this.miPrintSurfaceElling_Click);

    this.höhendifferenzRechnenToolStripMenuItem.Enabled = false;
    this.höhendifferenzRechnenToolStripMenuItem.Name = "höhendifferenzRechnenToolStripMenuItem";
    this.höhendifferenzRechnenToolStripMenuItem.Size = new System.Drawing.Size(394, 34);
    this.höhendifferenzRechnenToolStripMenuItem.Text = "Höhendifferenz rechnen";
    this.höhendifferenzRechnenToolStripMenuItem.Click += new System.EventHandler(this.höhendifferenzRechnenToolStripMenuItem_Click);

    this.miPrintP.Enabled = false;
    this.miPrintP.Image = (System.Drawing.Image)(resources.GetObject("miPrintP.Image"));
    this.miPrintP.Name = "miPrintP";
    this.miPrintP.Size = new System.Drawing.Size(394, 34);
    this.miPrintP.Text = "D_ATP_MarkieFeldpunkte...";
    this.miPrintP.ToolTipText = "Punktnummern drucken";
    this.miPrintP.Click += new System.EventHandler(this.PrintP_Click);

    this.miREBImport.Enabled = false;
    this.miREBImport.Image = (System.Drawing.Image)(resources.GetObject("miREBImport.Image"));
    this.miREBImport.Name = "miREBImport";
    this.miREBImport.Size = new System.Drawing.Size(394, 34);
    this.miREBImport.Text = "BMSB-Import";
    this.miREBImport.ToolTipText = "BMSB-Astnummern exportieren nach Excel";
    this.miREBImport.Click += new System.EventHandler(this.REBImport_Click);

    this.miREBExport.Enabled = false;
    this.miREBExport.Image = (System.Drawing.Image)(resources.GetObject("miREBExport.Image"));
    this.miREBExport.Name = "miREBExport";
    this.miREBExport.Size = new System.Drawing.Size(394, 34);
    this.miREBExport.Text = "BMSB-Export";
    this.miREBExport.ToolTipText = "BMSB-Astnummern exportieren nach Excel";
    this.miREBExport.Click += new System.EventHandler(this.miREBExport_Click);

    this.mi3DPunktExport.Enabled = false;
    this.mi3DPunktExport.Image = (System.Drawing.Image)(resources.GetObject("mi3DPunktExport.Image"));
    this.mi3DPunktExport.Name = "mi3DPunktExport";
    this.mi3DPunktExport.Size = new System.Drawing.Size(394, 34);
    this.mi3DPunktExport.Text = "3D-Punkt-Export";
    this.mi3DPunktExport.Click += new System.EventHandler(this.dPunktexportToolStripMenuItem_Click);

    this.miExcelImport.Enabled = false;
    this.miExcelImport.Name = "miExcelImport";
    this.miExcelImport.Size = new System.Drawing.Size(394, 34);
    this.miExcelImport.Text = "Excel-Import";
    this.miExcelImport.Click += new System.EventHandler(this.miExcelImport_Click);

    this.toolStripMenuItem9.Name = "toolStripMenuItem9";
    this.toolStripMenuItem9.Size = new System.Drawing.Size(391, 6);

    this.miRUF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.miRUF1, this.miRUF2, this.miRUF3, this.miRUF4, this.miRUF5 });
    this.miRUF.Name = "miRUF";
    this.miRUF.Size = new System.Drawing.Size(394, 34);
    this.miRUF.Text = "Hotpoints für Daten öffnen";

    this.miRUF1.Name = "miRUF1";
    this.miRUF1.Size = new System.Drawing.Size(102, 34);
    this.miRUF1.Click += new System.EventHandler(this.miRUF_Click);

    this.miRUF2.Name = "miRUF2";
    this.miRUF2.Size = new System.Drawing.Size(102, 34);
    this.miRUF2.Click += new System.EventHandler(this.miRUF_Click);

    this.miRUF3.Name = "miRUF3";
    this.miRUF3.Size = new System.Drawing.Size(102, 34);
    this.miRUF3.Click += new System.EventHandler(this.miRUF_Click);

    this.miRUF4.Name = "miRUF4";
    this.miRUF4.Size = new System.Drawing.Size(102, 34);
    this.miRUF4.Click += new System.EventHandler(this.miRUF_Click);

    this.miRUF5.Name = "miRUF5";
    this.miRUF5.Size = new System.Drawing.Size(102, 34);
    this.miRUF5.Click += new System.EventHandler(this.miRUF_Click);

    this.miRestoreBackup.Image = (System.Drawing.Image)(resources.GetObject("miRestoreBackup.Image"));
    this.miRestoreBackup.Name = "miRestoreBackup";
    this.miRestoreBackup.Size = new System.Drawing.Size(394, 34);
    this.miRestoreBackup.Text = "Backup wiederherstellen...";
    this.miRestoreBackup.Click += new System.EventHandler(this.miRestoreBackup_Click);

    this.miClose.Image = (System.Drawing.Image)(resources.GetObject("miClose.Image"));
    this.miClose.Name = "miClose";
    this.miClose.Size = new System.Drawing.Size(394, 34);
    this.miClose.Text = "Beenden";
    this.miClose.ToolTipText = "easy-QP-Anwendung beenden";
    this.miClose.Click += new System.EventHandler(this.Close_Click);

    this.miConstruction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCPabs,
            this.miCPrel,
            this.miCPpol,
            this.toolStripMenuItem10,
            this.miCNA,
            this.miCNH,
            this.miCNL,
            this.miCNHZ,
            this.miCPHZL,
            this.miCPHA,
            this.miCPNNP,
            this.miCNN,
            this.toolStripMenuItem11,
            this.miCPar,
            this.miCOff,
            this.miCPCCopy,
            this.miVerticalMM,
            this.miCConnectHorizons,
            this.toolStripMenuItem1,
            this.miCMeasure,
            this.miCMeasureVertical,
            this.toolStripMenuItem12,
            this.miCDelPoint,
            this.miCDelHor,
            this.toolStripMenuItem13,
            this.miCInterpol,
            this.horizonteSchliessenToolStripMenuItem,
            this.punkteAusGradienteErzeugenToolStripMenuItem});
    this.miConstruction.Name = "miConstruction";
    this.miConstruction.Size = new System.Drawing.Size(129, 29);
    this.miConstruction.Text = "Punktberechnung";

    this.miCPabs.Enabled = false;
    this.miCPabs.Image = (System.Drawing.Image)(resources.GetObject("miCPabs.Image"));
    this.miCPabs.Name = "miCPabs";
    this.miCPabs.Size = new System.Drawing.Size(496, 34);
    this.miCPabs.Text = "Absolut-Koordinaten...";
    this.miCPabs.ToolTipText = "Strahienschnitt im kartesischen Koordinatensystem";
    
    this.miCPabs.Click += new System.EventHandler(this.ConstructionAbsolut_Click);

    this.miCPrel.Enabled = false;
    this.miCPrel.Image = (System.Drawing.Image)(resources.GetObject("miCPrel.Image"));
    this.miCPrel.Name = "miCPrel";
    this.miCPrel.Size = new System.Drawing.Size(496, 34);
    this.miCPrel.Text = "Relativ-Koordinaten...";
    this.miCPrel.ToolTipText = "Strahlenschnitt im selben Koordinatensystem";
    this.miCPrel.Click += new System.EventHandler(this.ConstructionRelativ_Click);

    this.miCPpol.Enabled = false;
    this.miCPpol.Image = (System.Drawing.Image)(resources.GetObject("miCPpol.Image"));
    this.miCPpol.Name = "miCPpol";
    this.miCPpol.Size = new System.Drawing.Size(496, 34);
    this.miCPpol.Text = "Polarpunkt...";
    this.miCPpol.ToolTipText = "Strahlenschnitt aus einem Punkt und einem Winkel";
    this.miCPpol.Click += new System.EventHandler(this.ConstructionPolar_Click);

    this.toolStripMenuItem10.Name = "toolStripMenuItem10";
    this.toolStripMenuItem10.Size = new System.Drawing.Size(493, 6);

    this.miCNA.Enabled = false;
    this.miCNA.Image = (System.Drawing.Image)(resources.GetObject("miCNA.Image"));
    this.miCNA.Name = "miCNA";
    this.miCNA.Size = new System.Drawing.Size(496, 34);
    this.miCNA.Text = "Anschluss...";
    this.miCNA.ToolTipText = "Punkt auf Gerade ohne Bindung";
    this.miCNA.Click += new System.EventHandler(this.ConstructionNA_Click);

    this.miCNH.Enabled = false;
    this.miCNH.Image = (System.Drawing.Image)(resources.GetObject("miCNH.Image"));
    this.miCNH.Name = "miCNH";
    this.miCNH.Size = new System.Drawing.Size(496, 34);
    this.miCNH.Text = "Höhenanschluss...";
    this.miCNH.ToolTipText = "Horizontale Höhenbindung in Koordinatensystem";
    this.miCNH.Click += new System.EventHandler(this.ConstructionNH_Click);

    this.miCNL.Enabled = false;
    this.miCNL.Image = (System.Drawing.Image)(resources.GetObject("miCNL.Image"));
    this.miCNL.Name = "miCNL";
    this.miCNL.Size = new System.Drawing.Size(496, 34);
    this.miCNL.Text = "Längenanschluss...";
    this.miCNL.ToolTipText = "Verzerrte Länge vom Dgra aufrechnen";
    this.miCNL.Click += new System.EventHandler(this.ConstructionNL_Click);

    this.miCNHZ.Enabled = false;
    this.miCNHZ.Image = (System.Drawing.Image)(resources.GetObject("miCNHZ.Image"));
    this.miCNHZ.Name = "miCNHZ";
    this.miCNHZ.Size = new System.Drawing.Size(496, 34);
    this.miCNHZ.Text = "Zient-Anschluss...";
    this.miCNHZ.ToolTipText = "Neupunkt auf der Zielnormalen bestimmen";
    this.miCNHZ.Click += new System.EventHandler(this.ConstructionNHZ_Click);

    this.miCPHZL.Enabled = false;
    this.miCPHZL.Image = (System.Drawing.Image)(resources.GetObject("miCPHZL.Image"));
    this.miCPHZL.Name = "miCPHZL";
    this.miCPHZL.Size = new System.Drawing.Size(496, 34);
    this.miCPHZL.Text = "Zielnormale...";
    this.miCPHZL.ToolTipText = "Neupunkt auf der Zielnormalen im Abstand der Horizontallänge vom Festpunkt";
    this.miCPHZL.Click += new System.EventHandler(this.ConstructionHL_Click);

    this.miCPHA.Enabled = false;
    this.miCPHA.Image = (System.Drawing.Image)(resources.GetObject("miCPHA.Image"));
    this.miCPHA.Name = "miCPHA";
    this.miCPHA.Size = new System.Drawing.Size(496, 34);
    this.miCPHA.Text = "Höhenabgriff...";
    this.miCPHA.ToolTipText = "Horizontale Höhenbindung in Koordinatensystem (keine Berechnung)";
    this.miCPHA.Click += new System.EventHandler(this.ConstructionHA_Click);

    this.miCPNNP.Enabled = false;
    this.miCPNNP.Image = (System.Drawing.Image)(resources.GetObject("miCPNNP.Image"));
    this.miCPNNP.Name = "miCPNNP";
    this.miCPNNP.Size = new System.Drawing.Size(496, 34);
    this.miCPNNP.Text = "Polarpunkt aus Neigung, Länge...";
    this.miCPNNP.ToolTipText = "Polarpunkt aus Neigung, Schrägstrecke (Längenanschluss) bzw. Horizontalstrecke (H" +
            "orizontalanschluss) und Winkel";
    this.miCPNNP.Click += new System.EventHandler(this.ConstructionNNP_Click);

    this.miCNN.Enabled = false;
    this.miCNN.Image = (System.Drawing.Image)(resources.GetObject("miCNN.Image"));
    this.miCNN.Name = "miCNN";
    this.miCNN.Size = new System.Drawing.Size(496, 34);
    this.miCNN.Text = "Strecke zw. 2 Festpunkten...";
    this.miCNN.ToolTipText = "Distanzmessung zwischen zwei Festpunkten im Koordinatensystem";
    this.miCNN.Click += new System.EventHandler(this.ConstructionNN_Click);

    this.toolStripMenuItem11.Name = "toolStripMenuItem11";
    this.toolStripMenuItem11.Size = new System.Drawing.Size(493, 6);

    this.miCPar.Enabled = false;
    this.miCPar.Image = (System.Drawing.Image)(resources.GetObject("miCPar.Image"));
    this.miCPar.Name = "miCPar";
    this.miCPar.Size = new System.Drawing.Size(496, 34);
    this.miCPar.Text = "Parallele...";
    this.miCPar.ToolTipText = "Parallele über der Mitte zweier Punkte";
    this.miCPar.Click += new System.EventHandler(this.ConstructionParallel_Click);

    this.miCOff.Enabled = false;
    this.miCOff.Image = (System.Drawing.Image)(resources.GetObject("miCOff.Image"));
    this.miCOff.Name = "miCOff";
    this.miCOff.Size = new System.Drawing.Size(496, 34);
    this.miCOff.Text = "Offset...";
    this.miCOff.ToolTipText = "Festpunkt in Richtung eines anderen verschieben";
    this.miCOff.Click += new System.EventHandler(this.ConstructionOffset_Click);

    this.miCPCCopy.Enabled = false;
    this.miCPCCopy.Image = (System.Drawing.Image)(resources.GetObject("miCPCCopy.Image"));
    this.miCPCCopy.Name = "miCPCCopy";
    this.miCPCCopy.Size = new System.Drawing.Size(496, 34);
    this.miCPCCopy.Text = "Nachrechnung...";
    this.miCPCCopy.ToolTipText = "Deinedit-Mittelungsabschluss auf Koordinatensystem projizieren";
    this.miCPCCopy.Click += new System.EventHandler(this.ConstructionCopy_Click);

    this.miVerticalMM.Enabled = false;
    this.miVerticalMM.Image = (System.Drawing.Image)(resources.GetObject("miVerticalMM.Image"));
    this.miVerticalMM.Name = "miVerticalMM";
    this.miVerticalMM.Size = new System.Drawing.Size(496, 34);
    this.miVerticalMM.Text = "Vertikalmessung...";
    this.miVerticalMM.Click += new System.EventHandler(this.miVerticalMM_Click);

    this.miCConnectHorizons.Enabled = false;
    this.miCConnectHorizons.Image = (System.Drawing.Image)(resources.GetObject("miCConnectHorizons.Image"));
    this.miCConnectHorizons.Name = "miCConnectHorizons";
    this.miCConnectHorizons.Size = new System.Drawing.Size(496, 34);
    this.miCConnectHorizons.Text = "Höhen verbinden";
    this.miCConnectHorizons.Click += new System.EventHandler(this.tbBCConnectHorizons_Click);

    this.toolStripMenuItem1.Name = "toolStripMenuItem1";
    this.toolStripMenuItem1.Size = new System.Drawing.Size(493, 6);

    this.miCMeasure.Enabled = false;
    this.miCMeasure.Image = (System.Drawing.Image)(resources.GetObject("miCMeasure.Image"));
    this.miCMeasure.Name = "miCMeasure";
    this.miCMeasure.Size = new System.Drawing.Size(496, 34);
    this.miCMeasure.Text = "Messen...";
    this.miCMeasure.Click += new System.EventHandler(this.tbBCMessung_Click);

    this.miCMeasureVertical.Enabled = false;
    this.miCMeasureVertical.Image = (System.Drawing.Image)(resources.GetObject("miCMeasureVertical.Image"));
    this.miCMeasureVertical.Name = "miCMeasureVertical";
    this.miCMeasureVertical.Size = new System.Drawing.Size(496, 34);
    this.miCMeasureVertical.Text = "Messung in beobachteter Vertikalen";
    this.miCMeasureVertical.Click += new System.EventHandler(this.miCMeasureVertical_Click);

    this.toolStripMenuItem12.Name = "toolStripMenuItem12";
    this.toolStripMenuItem12.Size = new System.Drawing.Size(493, 6);

    this.miCDelPoint.Enabled = false;
    this.miCDelPoint.Image = (System.Drawing.Image)(resources.GetObject("miCDelPoint.Image"));
    this.miCDelPoint.Name = "miCDelPoint";
    this.miCDelPoint.Size = new System.Drawing.Size(496, 34);
    this.miCDelPoint.Text = "Festpunkt löschen...";
    this.miCDelPoint.ToolTipText = "Festpunkte, die in Berechnung verwendet wurden, können gelöscht werden";
    this.miCDelPoint.Click += new System.EventHandler(this.DeletePoint_Click);

    this.miCDelHor.Enabled = false;
    this.miCDelHor.Image = (System.Drawing.Image)(resources.GetObject("miCDelHor.Image"));
    this.miCDelHor.Name = "miCDelHor";
    this.miCDelHor.Size = new System.Drawing.Size(496, 34);
    this.miCDelHor.Text = "Alle Höhen löschen";
    this.miCDelHor.ToolTipText = "Alle abgeschlossenen Mittelungen werden im markierten Bereich gelöscht";
    this.miCDelHor.Click += new System.EventHandler(this.DeleteHorizon_Click);

    this.toolStripMenuItem13.Name = "toolStripMenuItem13";
    this.toolStripMenuItem13.Size = new System.Drawing.Size(493, 6);

    this.miCInterpol.Enabled = false;
    this.miCInterpol.Image = (System.Drawing.Image)(resources.GetObject("miCInterpol.Image"));
    this.miCInterpol.Name = "miCInterpol";
    this.miCInterpol.Size = new System.Drawing.Size(496, 34);
    this.miCInterpol.Text = "Interpolation...";
    this.miCInterpol.ToolTipText = "Nachfolgende Festpunkte interpoliert neu berechnen";
    this.miCInterpol.Click += new System.EventHandler(this.Interpolate_Click);

    this.horizonteSchliessenToolStripMenuItem.Enabled = false;
    this.horizonteSchliessenToolStripMenuItem.Name = "horizonteSchliessenToolStripMenuItem";
    this.horizonteSchliessenToolStripMenuItem.Size = new System.Drawing.Size(496, 34);
    this.horizonteSchliessenToolStripMenuItem.Text = "Horizonte schließen...";
    this.horizonteSchliessenToolStripMenuItem.Click += new System.EventHandler(this.horizonteSchliessenToolStripMenuItem_Click);

    this.punkteAusGradienteErzeugenToolStripMenuItem.Enabled = false;
    this.punkteAusGradienteErzeugenToolStripMenuItem.Name = "punkteAusGradienteErzeugenToolStripMenuItem";
    this.punkteAusGradienteErzeugenToolStripMenuItem.Size = new System.Drawing.Size(496, 34);
    this.punkteAusGradienteErzeugenToolStripMenuItem.Text = "Punkte aus Gradiente erzeugen...";
    this.punkteAusGradienteErzeugenToolStripMenuItem.Click += new System.EventHandler(this.punkteAusGradienteErzeugenToolStripMenuItem_Click);

    this.miStation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.miSFirst, this.miSPrev, this.miSNext, this.miSLast, this.toolStripMenuItem15, this.miSNew, this.miSCopy, this.miSDel, this.toolStripMenuItem16, this.miSCurveStat });
    this.miStation.Name = "miStation";
    this.miStation.Size = new System.Drawing.Size(83, 29);
    this.miStation.Text = "Station";

    this.miSFirst.Enabled = false;
    this.miSFirst.Image = (System.Drawing.Image)(resources.GetObject("miSFirst.Image"));
    this.miSFirst.Name = "miSFirst";
    this.miSFirst.Size = new System.Drawing.Size(330, 34);
    this.miSFirst.Text = "Erste Station";
    this.miSFirst.ToolTipText = "Erste Station anzeigen";
    this.miSFirst.Click += new System.EventHandler(this.StationFirst_Click);

    this.miSPrev.Enabled = false;
    this.miSPrev.Image = (System.Drawing.Image)(resources.GetObject("miSPrev.Image"));
    this.miSPrev.Name = "miSPrev";
    this.miSPrev.Size = new System.Drawing.Size(330, 34);
    this.miSPrev.Text = "Vorhergehende Station";
    this.miSPrev.ToolTipText = "Vorhergehende Station anzeigen";
    this.miSPrev.Click += new System.EventHandler(this.StationPrev_Click);
    this.miSNext.Enabled = false;
    this.miSNext.Image = (System.Drawing.Image)(resources.GetObject("miSNext.Image"));
    this.miSNext.Name = "miSNext";
    this.miSNext.Size = new System.Drawing.Size(330, 34);
    this.miSNext.Text = "Nächste Station";
    this.miSNext.ToolTipText = "Nächste Station anzeigen";
    this.miSNext.Click += new System.EventHandler(this.StationNext_Click);
    this.miSLast.Enabled = false;
    this.miSLast.Image = (System.Drawing.Image)(resources.GetObject("miSLast.Image"));
    this.miSLast.Name = "miSLast";
    this.miSLast.Size = new System.Drawing.Size(330, 34);
    this.miSLast.Text = "Letzte Station";
    this.miSLast.ToolTipText = "Letzte Station anzeigen";
    this.miSLast.Click += new System.EventHandler(this.StationLast_Click);

    this.toolStripMenuItem15.Name = "toolStripMenuItem15";
    this.toolStripMenuItem15.Size = new System.Drawing.Size(327, 6);

    this.miSNew.Enabled = false;
    this.miSNew.Image = (System.Drawing.Image)(resources.GetObject("miSNew.Image"));
    this.miSNew.Name = "miSNew";
    this.miSNew.Size = new System.Drawing.Size(330, 34);
    this.miSNew.Text = "Neue Station...";
    this.miSNew.ToolTipText = "Neue Station im Längenschnitt anlegen";
    this.miSNew.Click += new System.EventHandler(this.StationNew_Click);
    this.miSCopy.Enabled = false;
    this.miSCopy.Image = (System.Drawing.Image)(resources.GetObject("miSCopy.Image"));
    this.miSCopy.Name = "miSCopy";
    this.miSCopy.Size = new System.Drawing.Size(330, 34);
    this.miSCopy.Text = "Station kopieren...";
    this.miSCopy.ToolTipText = "Station neu am Ende des aktuell angezeigten Längenschnitts anlegen";
    this.miSCopy.Click += new System.EventHandler(this.StationCopy_Click);
    this.miSDel.Enabled = false;
    this.miSDel.Image = (System.Drawing.Image)(resources.GetObject("miSDel.Image"));
    this.miSDel.Name = "miSDel";
    this.miSDel.Size = new System.Drawing.Size(330, 34);
    this.miSDel.Text = "Station löschen";
    this.miSDel.ToolTipText = "Aktuell angezeigte Station löschen";
    this.miSDel.Click += new System.EventHandler(this.miKMDeleteStation_Click);

    this.toolStripMenuItem16.Name = "toolStripMenuItem16";
    this.toolStripMenuItem16.Size = new System.Drawing.Size(327, 6);

    this.miSCurveStat.Enabled = false;
    this.miSCurveStat.Name = "miSCurveStat";
    this.miSCurveStat.Size = new System.Drawing.Size(330, 34);
    this.miSCurveStat.Text = "Hochpunkt berechnen...";
    this.miSCurveStat.ToolTipText = "Hochpunkt anhand vom Neigungen und Stationen oder Höhen berechnen";
    this.miSCurveStat.Click += new System.EventHandler(this.StationCurvebandCreate_Click);

    this.miRecorder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.miRStart, this.miRStop, this.miRPlayer });
    this.miRecorder.Name = "miRecorder";
    this.miRecorder.Size = new System.Drawing.Size(98, 29);
    this.miRecorder.Text = "Recorder";
    this.miRStart.Enabled = false;
    this.miRStart.Image = (System.Drawing.Image)(resources.GetObject("miRStart.Image"));
    this.miRStart.Name = "miRStart";
    this.miRStart.Size = new System.Drawing.Size(296, 34);
    this.miRStart.Text = "Aufnahme starten";
    this.miRStart.ToolTipText = "Aufnahme des Längenschnitts starten";
    this.miRStart.Click += new System.EventHandler(this.RecorderStart_Click);
    this.miRStop.Enabled = false;
    this.miRStop.Image = (System.Drawing.Image)(resources.GetObject("miRStop.Image"));
    this.miRStop.Name = "miRStop";
    this.miRStop.Size = new System.Drawing.Size(296, 34);
    this.miRStop.Text = "Aufnahme stoppen";
    this.miRStop.ToolTipText = "Aufnahme des Längenschnitts stoppen";
    this.miRStop.Click += new System.EventHandler(this.RecorderStop_Click);
    this.miRPlayer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.miRPlay, this.miRPlayStations });
    this.miRPlayer.Enabled = false;
    this.miRPlayer.Image = (System.Drawing.Image)(resources.GetObject("miRPlayer.Image"));
    this.miRPlayer.Name = "miRPlayer";
    this.miRPlayer.Size = new System.Drawing.Size(296, 34);
    this.miRPlayer.Text = "Player fahren";
    this.miRPlay.Image = (System.Drawing.Image)(resources.GetObject("miRPlay.Image"));
    this.miRPlay.Name = "miRPlay";
    this.miRPlay.Size = new System.Drawing.Size(234, 34);
    this.miRPlay.Text = "Fahren";
    this.miRPlay.ToolTipText = "Längenschnitt in Player-Echzeit abspielen";
    this.miRPlay.Click += new System.EventHandler(this.RecorderPlay_Click);
    this.miRPlayStations.Image = (System.Drawing.Image)(resources.GetObject("miRPlayStations.Image"));
    this.miRPlayStations.Name = "miRPlayStations";
    this.miRPlayStations.Size = new System.Drawing.Size(234, 34);
    this.miRPlayStations.Text = "Stationseisen fahren";
    this.miRPlayStations.ToolTipText = "Längenschnitt mit stationskildern versehen abspielen";
    this.miRPlayStations.Click += new System.EventHandler(this.RecorderPlayStations_Click);

    this.miExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.miEOptions, this.checkDialogToolStripMenuItem, this.punktnamenErzeugenToolStripMenuItem, this.liberoBeendenToolStripMenuItem, this.miLVAktualisieren, this.exportLandXMLToolStripMenuItem, this.exportREBVB20003ToolStripMenuItem });
    this.miExtras.Name = "miExtras";
    this.miExtras.Size = new System.Drawing.Size(74, 29);
    this.miExtras.Text = "Extras";
    this.miEOptions.Image = (System.Drawing.Image)(resources.GetObject("miEOptions.Image"));
    this.miEOptions.Name = "miEOptions";
    this.miEOptions.Size = new System.Drawing.Size(320, 34);
    this.miEOptions.Text = "Optionen...";
    this.miEOptions.Click += new System.EventHandler(this.Optionen_Click);

    this.checkDialogToolStripMenuItem.Name = "checkDialogToolStripMenuItem";
    this.checkDialogToolStripMenuItem.Size = new System.Drawing.Size(320, 34);
    this.checkDialogToolStripMenuItem.Text = "iProcess";
    this.checkDialogToolStripMenuItem.Click += new System.EventHandler(this.checkDialogToolStripMenuItem_Click);

    this.punktnamenErzeugenToolStripMenuItem.Name = "punktnamenErzeugenToolStripMenuItem";
    this.punktnamenErzeugenToolStripMenuItem.Size = new System.Drawing.Size(320, 34);
    this.punktnamenErzeugenToolStripMenuItem.Text = "neue Punktbenennung erzeugen...";
    this.punktnamenErzeugenToolStripMenuItem.Click += new System.EventHandler(this.punktnamenErzeugenToolStripMenuItem_Click);

    this.liberoBeendenToolStripMenuItem.Name = "liberoBeendenToolStripMenuItem";
    this.liberoBeendenToolStripMenuItem.Size = new System.Drawing.Size(320, 34);
    this.liberoBeendenToolStripMenuItem.Text = "Libero Beenden";

    this.miLVAktualisieren.Enabled = false;
    this.miLVAktualisieren.Name = "miLVAktualisieren";
    this.miLVAktualisieren.Size = new System.Drawing.Size(320, 34);
    this.miLVAktualisieren.Text = "LV aktualisieren...";
    this.miLVAktualisieren.Visible = false;

    this.exportLandXMLToolStripMenuItem.Name = "exportLandXMLToolStripMenuItem";
    this.exportLandXMLToolStripMenuItem.Size = new System.Drawing.Size(320, 34);
    this.exportLandXMLToolStripMenuItem.Text = "Export LandXML-Format";
    this.exportLandXMLToolStripMenuItem.Visible = false;
    this.exportLandXMLToolStripMenuItem.Click += new System.EventHandler(this.exportLandXMLToolStripMenuItem_Click);

    this.exportREBVB20003ToolStripMenuItem.Name = "exportREBVB20003ToolStripMenuItem";
    this.exportREBVB20003ToolStripMenuItem.Size = new System.Drawing.Size(320, 34);
    this.exportREBVB20003ToolStripMenuItem.Text = "Export REB-VB20003-Format";
    this.exportREBVB20003ToolStripMenuItem.Visible = false;
    
    this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.miHAbout, this.miHPDF, this.funktionstastenToolStripMenuItem });
    this.toolStripMenuItem7.Name = "toolStripMenuItem7";
    this.toolStripMenuItem7.Size = new System.Drawing.Size(36, 29);
    this.toolStripMenuItem7.Text = "?";
    this.miHAbout.Image = (System.Drawing.Image)(resources.GetObject("miHAbout.Image"));
    this.miHAbout.Name = "miHAbout";
    this.miHAbout.Size = new System.Drawing.Size(239, 34);
    this.miHAbout.Text = "Informationen...";
    this.miHAbout.Click += new System.EventHandler(this.Info_Click);
    this.miHPDF.Image = (System.Drawing.Image)(resources.GetObject("miHPDF.Image"));
    this.miHPDF.Name = "miHPDF";
    this.miHPDF.Size = new System.Drawing.Size(239, 34);
    this.miHPDF.Text = "Hilfe...";
    this.miHPDF.Click += new System.EventHandler(this.Hilfe_Click);

    this.funktionstastenToolStripMenuItem.Name = "funktionstastenToolStripMenuItem";
    this.funktionstastenToolStripMenuItem.Size = new System.Drawing.Size(239, 34);
    this.funktionstastenToolStripMenuItem.Text = "Funktionstasten";
    this.funktionstastenToolStripMenuItem.Click += new System.EventHandler(this.funktionstastenToolStripMenuItem_Click);

    this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
    this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
    this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
    this.printPreviewDialog1.Document = this.printDocument1;
    this.printPreviewDialog1.Enabled = true;
    this.printPreviewDialog1.Icon = (System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon"));
    this.printPreviewDialog1.Name = "printPreviewDialog1";
    this.printPreviewDialog1.Visible = false;

    this.groupBox9.Location = new System.Drawing.Point(0, 0);
    this.groupBox9.Name = "groupBox9";
    this.groupBox9.Size = new System.Drawing.Size(200, 100);
    this.groupBox9.TabIndex = 0;
    this.groupBox9.TabStop = false;

    this.tableLayoutPanel15.ColumnCount = 6;
    this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
    this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
    this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
    this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
    this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
    this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
    this.tableLayoutPanel15.Controls.Add(this.button3, 5, 1);
    this.tableLayoutPanel15.Controls.Add(this.textBox2, 3, 0);
    this.tableLayoutPanel15.Location = new System.Drawing.Point(0, 0);
    this.tableLayoutPanel15.Name = "tableLayoutPanel15";
    this.tableLayoutPanel15.RowCount = 2;
    this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
    this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
    this.tableLayoutPanel15.Size = new System.Drawing.Size(200, 100);
    this.tableLayoutPanel15.TabIndex = 0;

    this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button3.Location = new System.Drawing.Point(100, 20);
    this.button3.Margin = new System.Windows.Forms.Padding(0);
    this.button3.Name = "button3";
    this.button3.Size = new System.Drawing.Size(100, 80);
    this.button3.TabIndex = 14;
    this.button3.Text = "Suchen";
    this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
    this.button3.UseVisualStyleBackColor = true;

    this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.tableLayoutPanel15.SetColumnSpan(this.textBox2, 2);
    this.textBox2.Dock = System.Windows.Forms.DockStyle.Fill;
    this.textBox2.Enabled = false;
    this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.textBox2.Location = new System.Drawing.Point(264, 2);
    this.textBox2.Margin = new System.Windows.Forms.Padding(2);
    this.textBox2.Name = "textBox2";
    this.textBox2.Size = new System.Drawing.Size(1, 28);
    this.textBox2.TabIndex = 12;

    this.label6.AutoSize = true;
    this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
    this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label6.Location = new System.Drawing.Point(103, 3);
    this.label6.Margin = new System.Windows.Forms.Padding(3);
    this.label6.Name = "label6";
    this.label6.Size = new System.Drawing.Size(156, 17);
    this.label6.TabIndex = 9;
    this.label6.Text = "Punkte/Höhen suchen";
    this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

    this.imageListMessage.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMessage.ImageStream"));
    this.imageListMessage.TransparentColor = System.Drawing.Color.Transparent;
    this.imageListMessage.Images.SetKeyName(0, "button_ok.bmp");
    this.imageListMessage.Images.SetKeyName(1, "button_yes.bmp");
    this.imageListMessage.Images.SetKeyName(2, "button_no.bmp");
    this.imageListMessage.Images.SetKeyName(3, "trafopstatus1.ico");
    this.imageListMessage.Images.SetKeyName(4, "message.ico");
    this.imageListMessage.Images.SetKeyName(5, "message_info.ico");
    this.imageListMessage.Images.SetKeyName(6, "message_attention.ico");
    this.imageListMessage.Images.SetKeyName(7, "HTERecord.ico");
    this.imageListMessage.Images.SetKeyName(8, "message_question.ico");
    this.imageListMessage.Images.SetKeyName(9, "trafopstatus2.ico");
    this.imageListMessage.Images.SetKeyName(10, "printer_message.ico");
    this.imageListMessage.Images.SetKeyName(11, "copy.bmp");
    this.imageListMessage.Images.SetKeyName(12, "firstpoint.bmp");
    this.imageListMessage.Images.SetKeyName(13, "printer_help.ico");
    this.imageListMessage.Images.SetKeyName(14, "printer_info.ico");
    this.imageListMessage.Images.SetKeyName(15, "printer_alert.ico");
    this.imageListMessage.Images.SetKeyName(16, "punkter.bmp");
    this.imageListMessage.Images.SetKeyName(17, "printer_error.ico");
    this.imageListMessage.Images.SetKeyName(18, "printer_copy.ico");
    this.imageListMessage.Images.SetKeyName(19, "printer_options.ico");
    this.imageListMessage.Images.SetKeyName(20, "printer_info.ico");
    this.imageListMessage.Images.SetKeyName(21, "printer_navigate.ico");
    this.imageListMessage.Images.SetKeyName(22, "printer_inform.ico");
    this.imageListMessage.Images.SetKeyName(23, "printer_print.ico");
    this.imageListMessage.Images.SetKeyName(24, "printer_power.ico");
    this.imageListMessage.Images.SetKeyName(25, "printer_search.ico");
    this.imageListMessage.Images.SetKeyName(26, "message_info_warning.ico");
    this.imageListMessage.Images.SetKeyName(27, "delete.png");
    this.imageListMessage.Images.SetKeyName(28, "printer_powertier.ico");
    this.imageListMessage.Images.SetKeyName(29, "printer_undo.ico");

    this.splitContainerPoints.BackColor = System.Drawing.SystemColors.Window;
    this.splitContainerPoints.Dock = System.Windows.Forms.DockStyle.Fill;
    this.splitContainerPoints.Location = new System.Drawing.Point(3, 3);
    this.splitContainerPoints.Name = "splitContainerPoints";
    this.splitContainerPoints.Orientation = System.Windows.Forms.Orientation.Horizontal;
    this.splitContainerPoints.Panel1.Controls.Add(this.graphicControlMain);
    this.splitContainerPoints.Panel2.Controls.Add(this.tableLayoutPanel14);
    this.splitContainerPoints.Size = new System.Drawing.Size(890, 412);
    this.splitContainerPoints.SplitterDistance = 153;
    this.splitContainerPoints.TabIndex = 0;
    this.graphicControlMain.CBRecordingText = "";
    this.graphicControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.graphicControlMain.Location = new System.Drawing.Point(0, 0);
    this.graphicControlMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.graphicControlMain.Name = "graphicControlMain";
    this.graphicControlMain.Size = new System.Drawing.Size(890, 153);
    this.graphicControlMain.TabIndex = 0;

    this.tableLayoutPanel14.BackColor = System.Drawing.SystemColors.Window;
    this.tableLayoutPanel14.ColumnCount = 2;
    this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
    this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
    this.tableLayoutPanel14.Controls.Add(this.groupBoxPoints, 0, 1);
    this.tableLayoutPanel14.Controls.Add(this.groupBox2, 0, 0);
    this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tableLayoutPanel14.Location = new System.Drawing.Point(0, 0);
    this.tableLayoutPanel14.Name = "tableLayoutPanel14";
    this.tableLayoutPanel14.RowCount = 2;
    this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 113F));
    this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
    this.tableLayoutPanel14.Size = new System.Drawing.Size(890, 255);
    this.tableLayoutPanel14.TabIndex = 58;

    this.groupBoxPoints.BackColor = System.Drawing.SystemColors.Window;
    this.tableLayoutPanel14.SetColumnSpan(this.groupBoxPoints, 2);
    this.groupBoxPoints.Controls.Add(this.splitContainer1);
    this.groupBoxPoints.Controls.Add(this.dgPoints);
    this.groupBoxPoints.Controls.Add(this.tableLayoutPanelDrawInfo);
    this.groupBoxPoints.Dock = System.Windows.Forms.DockStyle.Fill;
    this.groupBoxPoints.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.groupBoxPoints.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(178)))), ((int)(((byte)(59)))));
    this.groupBoxPoints.Location = new System.Drawing.Point(2, 113);
    this.groupBoxPoints.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.groupBoxPoints.Name = "groupBoxPoints";
    this.groupBoxPoints.Size = new System.Drawing.Size(886, 142);
    this.groupBoxPoints.TabIndex = 0;
    this.groupBoxPoints.TabStop = false;
    this.groupBoxPoints.Text = "Punkte";

    this.splitContainer1.AccessibleName = "Show";
    this.splitContainer1.Location = new System.Drawing.Point(155, 66);
    this.splitContainer1.Name = "splitContainer1";
    this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel19);
    this.splitContainer1.Panel2.Controls.Add(this.graphicWindowMacro);

    this.splitContainer1.Size = new System.Drawing.Size(919, 279);
    this.splitContainer1.SplitterDistance = 252;
    this.splitContainer1.TabIndex = 59;
    this.splitContainer1.Visible = false;

    this.tableLayoutPanel19.AccessibleName = "Show";
    this.tableLayoutPanel19.ColumnCount = 2;
    this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
    this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
    this.tableLayoutPanel19.Controls.Add(this.propertyGrid1, 0, 1);
    this.tableLayoutPanel19.Controls.Add(this.toolStrip1, 0, 0);
    this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tableLayoutPanel19.Location = new System.Drawing.Point(0, 0);
    this.tableLayoutPanel19.Name = "tableLayoutPanel19";
    this.tableLayoutPanel19.RowCount = 2;
    this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
    this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
    this.tableLayoutPanel19.Size = new System.Drawing.Size(252, 279);
    this.tableLayoutPanel19.TabIndex = 1;

    this.propertyGrid1.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
    this.tableLayoutPanel19.SetColumnSpan(this.propertyGrid1, 2);
    this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
    this.propertyGrid1.Location = new System.Drawing.Point(3, 43);
    this.propertyGrid1.Name = "propertyGrid1";
    this.propertyGrid1.Size = new System.Drawing.Size(246, 233);
    this.propertyGrid1.TabIndex = 0;

    this.tableLayoutPanel19.SetColumnSpan(this.toolStrip1, 2);
    this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
  }

  #endregion
}
