// Stand-in for the AutoCAD .NET API (AutoCAD is the host program and is not available here).
// It holds only the members that the plug-in calls, plus the fewest needed to build a drawing in
// memory: a Database of block references and attribute references, transactions over it, and an
// Editor that takes the user's picks from the console (one line of object handles).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) { }
    }
}

namespace Autodesk.AutoCAD.Windows
{
    public class Window
    {
        // There is no host window here.
        public IntPtr Handle => IntPtr.Zero;
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        public Document(Database database)
        {
            Database = database;
            Editor = new Editor(database);
        }

        public Database Database { get; }
        public Editor Editor { get; }
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; set; }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
        public static Autodesk.AutoCAD.Windows.Window MainWindow { get; } = new Autodesk.AutoCAD.Windows.Window();

        // The owner is the host's main window, which does not exist here.
        public static bool? ShowModalWindow(IntPtr owner, System.Windows.Window window)
        {
            return window.ShowDialog();
        }

        public static bool? ShowModalWindow(System.Windows.Window window)
        {
            return ShowModalWindow(MainWindow.Handle, window);
        }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite }

    public enum DxfCode { Start = 0 }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = typeCode;
            Value = value;
        }

        public int TypeCode { get; }
        public object Value { get; }
    }

    public struct ObjectId
    {
        internal ObjectId(Database database, long handle)
        {
            Database = database;
            Handle = handle;
        }

        public Database Database { get; }
        public long Handle { get; }
    }

    public abstract class DBObject
    {
        internal bool write = true;

        internal abstract string DxfName { get; }

        public void UpgradeOpen() { write = true; }

        internal DBObject Copy() { return (DBObject)MemberwiseClone(); }
    }

    public class BlockReference : DBObject
    {
        internal override string DxfName => "INSERT";

        public List<ObjectId> AttributeCollection { get; } = new List<ObjectId>();
    }

    public class AttributeReference : DBObject
    {
        private string text;

        internal override string DxfName => "ATTRIB";

        public string Tag { get; set; }

        public string TextString
        {
            get { return text; }
            set
            {
                if (!write)
                    throw new InvalidOperationException("eNotOpenForWrite");
                text = value;
            }
        }
    }

    public class Database
    {
        internal readonly Dictionary<long, DBObject> objects = new Dictionary<long, DBObject>();

        public Database() { TransactionManager = new TransactionManager(this); }

        public TransactionManager TransactionManager { get; }

        /// <summary>
        /// Puts the object into the drawing under the next free handle.
        /// </summary>
        public ObjectId Add(DBObject obj)
        {
            long handle = objects.Count + 1;
            objects[handle] = obj;
            return new ObjectId(this, handle);
        }
    }

    public class TransactionManager
    {
        private readonly Database database;

        internal TransactionManager(Database database) { this.database = database; }

        public Transaction StartTransaction() { return new Transaction(database); }
    }

    /// <summary>
    /// Disposing a transaction that was not committed puts back the objects as they were opened.
    /// </summary>
    public class Transaction : IDisposable
    {
        private readonly Database database;
        private readonly Dictionary<long, DBObject> opened = new Dictionary<long, DBObject>();

        internal Transaction(Database database) { this.database = database; }

        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            DBObject obj = database.objects[id.Handle];
            if (!opened.ContainsKey(id.Handle))
                opened[id.Handle] = obj.Copy();
            obj.write = mode == OpenMode.ForWrite;
            return obj;
        }

        public void Commit() { opened.Clear(); }

        public void Dispose()
        {
            foreach (var entry in opened)
                database.objects[entry.Key] = entry.Value;
            opened.Clear();
        }
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { OK, Error }

    public class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; }
    }

    public class SelectionFilter
    {
        private readonly TypedValue[] values;

        public SelectionFilter(TypedValue[] values) { this.values = values; }

        internal bool Passes(DBObject obj)
        {
            return values.All(v => v.TypeCode != (int)DxfCode.Start
                || string.Equals((string)v.Value, obj.DxfName, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class SelectionSet
    {
        private readonly ObjectId[] ids;

        internal SelectionSet(ObjectId[] ids) { this.ids = ids; }

        public ObjectId[] GetObjectIds() { return ids; }
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value)
        {
            Status = status;
            Value = value;
        }

        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    public class Editor
    {
        private readonly Database database;

        internal Editor(Database database) { this.database = database; }

        /// <summary>
        /// Writes the prompt to standard output and reads one line of handles from standard input.
        /// The handles of objects that exist and pass the filter are picked; when none is left
        /// (an empty line, or end of input) the status is Error and nothing is picked.
        /// </summary>
        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            Console.Out.Write(options.MessageForAdding);
            string line = Console.In.ReadLine() ?? "";
            var ids = new List<ObjectId>();
            foreach (string word in line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                long handle;
                DBObject obj;
                if (long.TryParse(word, out handle) && database.objects.TryGetValue(handle, out obj)
                    && filter.Passes(obj))
                    ids.Add(new ObjectId(database, handle));
            }
            if (ids.Count == 0)
                return new PromptSelectionResult(PromptStatus.Error, null);
            return new PromptSelectionResult(PromptStatus.OK, new SelectionSet(ids.ToArray()));
        }
    }
}
