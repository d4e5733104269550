/*
 * Defines the handler signature, sender plus DevExpress bar-item event arguments, for the
 * ribbon-cloneable events.
 */
using DevExpress.XtraBars;

public delegate void RibbonCloneableEventHandler(object sender, BarItemEventArgs e);
