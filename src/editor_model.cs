/*
 * Applies attribute edits to block references the user picks in the active drawing. Each method
 * prompts for a selection filtered to INSERT entities and stops if the prompt does not end with
 * OK. It then calls Attribute_Handler.SetAttribute once for each selected block.
 * update_entity_attributes passes one name and value; clear_all passes a pattern that matches
 * every string, together with an empty value.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Block_Functions;
using System.Text.RegularExpressions;

namespace Attribute_Editor_X
{
    public class editor_model
    {
        public void update_entity_attributes(string att_name, string att_value)
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptSelectionOptions prso = new PromptSelectionOptions();
            prso.MessageForAdding = "\nSelect Entity to Update : ";

            // DXF group 0 holds the entity type, so this filter lets only block references
            // (INSERT) into the selection.
            var values = new[] { new TypedValue((int)DxfCode.Start, "INSERT") };
            var filter = new SelectionFilter(values);
            PromptSelectionResult psr = ed.GetSelection(prso, filter);
            // A cancelled prompt, or any other status that is not OK, ends the method with no
            // edits.
            if (psr.Status != PromptStatus.OK)
                return;

            var ids = psr.Value.GetObjectIds();
            foreach (ObjectId id in ids)
            {
                Attribute_Handler.SetAttribute(id, att_name, att_value);
            }            
        }

        public void clear_all()
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptSelectionOptions prso = new PromptSelectionOptions();
            prso.MessageForAdding = "\nSelect Entity to Update : ";

            var values = new[] { new TypedValue((int)DxfCode.Start, "INSERT") };
            var filter = new SelectionFilter(values);
            PromptSelectionResult psr = ed.GetSelection(prso, filter);
            if (psr.Status != PromptStatus.OK)
                return;

            var ids = psr.Value.GetObjectIds();
            Regex regex = new Regex(".*");

            foreach (ObjectId id in ids) 
            {
                Attribute_Handler.SetAttribute(id, regex,"");
            }
        }

    }
}
