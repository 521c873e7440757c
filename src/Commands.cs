/*
 * Registers the ATTX command, which builds a view model, hands it to the editor window and shows
 * that window modally over AutoCAD's main window.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace Attribute_Editor_X
{
    public class Commands
    {
        [CommandMethod("ATTX")]
        public void cmd_attx()
        {
            editor_view_model vm = new editor_view_model();
            editor_view editor_View = new editor_view(vm);

            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalWindow(Autodesk.AutoCAD.ApplicationServices.Core.Application.MainWindow.Handle, editor_View);
        }
    }
}
