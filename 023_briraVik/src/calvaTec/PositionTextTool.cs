/*
 * Collects the position entries attached to a geometry object, either as multi-line display text
 * or as a lazily enumerated sequence. Both public methods read the same sources in the same order:
 * first the positions embedded in the local triangulation containers of the object's volumes, then
 * each layer's top, bottom and middle surface lists. They read these only when the object has at
 * least one layer macro. The text method also adds the volume-construction positions of line
 * objects, and falls back to a shared display string when nothing was counted. The enumerator
 * instead ends with the work object's complete list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace calvaTec
{
    public static class PositionTextTool
    {
        /// <summary>
        /// Returns position numbers separated by newlines, each optionally followed by " // " and
        /// its style comment. The node must not be null, because InternalObject is read before the
        /// try block. Any exception during collection ends it silently and keeps the text built so
        /// far.
        /// </summary>
        public static string GetPositionText(torvaRel.CommonDataObjectNode node)
        {
            string positionText = string.Empty;
            // Set to false only by embedded and layer positions. Volume-construction positions
            // added below leave it true, so if they are the only ones found, the fallback at the
            // end replaces them.
            bool posEmpty = true;

            if (!(node.InternalObject is null)){
                if (node.InternalObject is DataStructures.gmObjectBase){
                 try{
                    DataStructures.gmObjectBase _object = (DataStructures.gmObjectBase)node.InternalObject;
                    // Both the embedded pass and the layer pass are skipped when the object has no
                    // layer macros, even if its volumes hold embedded positions.
                    if (_object.LayerMacroObject.LayerList.Count>0){
                        
                        foreach (var _localVolumeObject in _object.GetVolumeContainer().volumeObjectList){
                            if (_localVolumeObject.InternalVolume._Container is calvaTec.DataStructures.gmLayerConnectionLocal.LocalTriangulationContainer){
                                calvaTec.DataStructures.gmLayerConnectionLocal.LocalTriangulationContainer _container
                                    = (calvaTec.DataStructures.gmLayerConnectionLocal.LocalTriangulationContainer)_localVolumeObject.InternalVolume._Container;

                                if (_container.PositionList.InternalPositionList.Count>0){
                                    foreach(var _posEmbedded in _container.PositionList.InternalPositionList){
                                        positionText = CreatePositionText(positionText, _posEmbedded.GetPosNr());

                                        ObreDex.GARVOTORStyle _itemStyle = _posEmbedded.GetStyle();

                                        
                                        // The comment lands on the same line as its position
                                        // number, because CreatePositionText inserts the newline
                                        // only before the next number.
                                        if (!(_itemStyle is null) && _itemStyle.styleComment.Length>0) 
                                           positionText += " // "+ _itemStyle.styleComment;
                                        posEmpty = false;
                                    }
                                }
                            }
                        }
                        
                        foreach (var layerMacro in _object.LayerMacroObject.LayerList)
                        {
                            if (!(layerMacro.InternalLayerDef is null)){
                                foreach (var layer in layerMacro.InternalLayerDef.IF_GetSchichten())
                                {
                                    // For each layer the top, bottom and middle lists are read in
                                    // that order, so the output is grouped layer by layer rather
                                    // than surface by surface.
                                    foreach (var posItem in layer.IF_GetPositionlistOberflaeche().IF_GetPositionList())
                                    {
                                        positionText = CreatePositionText(positionText, posItem.IF_GetPosNr());
                                        String stylecomment = posItem.IF_GetStyleComment();
                                        if (stylecomment.Length > 0)
                                            positionText += " // " + stylecomment;
                                        posEmpty = false;
                                    }
		                            
                                    foreach (var posItem in layer.IF_GetPositionlistUnterseite().IF_GetPositionList())
                                    {
                                        positionText = CreatePositionText(positionText, posItem.IF_GetPosNr());
                                        String stylecomment = posItem.IF_GetStyleComment();
                                        if (stylecomment.Length > 0)
                                            positionText += " // " + stylecomment;
                                        posEmpty = false;
                                    }
		                            
                                    foreach (var posItem in layer.IF_GetPositionlistMittlereFlaeche().IF_GetPositionList())
                                    {
                                        positionText = CreatePositionText(positionText, posItem.IF_GetPosNr());
                                        String stylecomment = posItem.IF_GetStyleComment();
                                        if (stylecomment.Length > 0)
                                            positionText += " // " + stylecomment;
                                        posEmpty = false;
                                    }
                                }
                            }
                        }
		            }

                    // This check sits outside the layer condition, so a line object with a volume
                    // construction contributes positions even when it has no layers.
                    if (_object.IsVolumeConstruction()){
                        DataStructures.gmObjectLine _line = _object as DataStructures.gmObjectLine;
                        if (!(_line is null)){
                            foreach (var pos in _line.InternalVolumeConstruction.GetPositions())
                                positionText = CreatePositionText(positionText, pos);
                        }
                    }
                }
                catch{}
                }
            }

            // The display string from CommonDataPositionTool is used only when no embedded or
            // layer position was counted, and it overwrites any volume-construction text.
            if (posEmpty)
                positionText = torvaRel.CommonDataPositionTool.GetPositionDisplayString(node);

            return positionText;
        }

        /// <summary>
        /// Adds a separator only when text already has content: "" and "P1" give "P1", then "P1"
        /// and "P2" give "P1", a newline and "P2". No leading or trailing newline appears.
        /// </summary>
        private static string CreatePositionText(string text, string positionText){
            if (text.Length > 0)
                text += System.Environment.NewLine;
            return text+ positionText;
        }

        /// <summary>
        /// Iterator: nothing runs until the caller enumerates, and exceptions from the sources
        /// surface then, since there is no catch here. A null gmObject yields an empty sequence,
        /// and GetPositionListComplete is consulted only when gmObject is set.
        /// </summary>
        public static IEnumerable<torvaRel.CommonDataPosition> GetPositionList(gmWorkObject workObj)
        {
            if (!(workObj.gmObject is null))
                {
                    if (workObj.gmObject.LayerMacroObject.LayerList.Any()) {
                   
                    foreach (var _localVolumeObject in workObj.gmObject.GetVolumeContainer().volumeObjectList)
                {   
                if (_localVolumeObject.InternalVolume._Container is calvaTec.DataStructures.gmLayerConnectionLocal.LocalTriangulationContainer _container){
                            if (_container.PositionList.InternalPositionList.Count > 0){
                                foreach (var _posEmbedded in _container.PositionList.InternalPositionList){
                                    yield return _posEmbedded;
                                }
                            }
                        }
                    }

                    foreach (var layerMacro in workObj.gmObject.LayerMacroObject.LayerList)
                    {
                        if (!(layerMacro.InternalLayerDef is null)){
                            var layerCol = (layerMacro.InternalLayerDef.IF_GetSchichten());

                            foreach (var layer in layerCol)
                            {

                                // The explicit element type in these loops casts each item to
                                // CommonDataPosition, so an item of another type throws
                                // InvalidCastException during enumeration.
                                foreach (torvaRel.CommonDataPosition posItem in layer.IF_GetPositionlistOberflaeche().IF_GetPositionList())
                                {
                                    yield return posItem;
                                }
                                foreach (torvaRel.CommonDataPosition posItem in layer.IF_GetPositionlistUnterseite().IF_GetPositionList())
                                {
                                    yield return posItem;
                                }

                                foreach (torvaRel.CommonDataPosition posItem in layer.IF_GetPositionlistMittlereFlaeche().IF_GetPositionList())
                                {
                                    yield return posItem;
                                } 
                            }
                        }
		            }
                }

                // Runs whether or not the object has layers, appending the work object's complete
                // list after the other sources.
                foreach (var pos in workObj.GetPositionListComplete())
                    yield return pos;

                }
        }
    }
}
