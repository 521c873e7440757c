/*
 * Each test builds a fresh drawing, makes it the active document, types the user's pick as a line
 * of handles on standard input, runs a view-model command and reads the attribute text back. xUnit
 * makes a new instance for each test, so no test sees another's writes.
 */
using System;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace Attribute_Editor_X.Tests
{
    /// <summary>
    /// A drawing with two block references, each with a TITLE and a SUBTITLE attribute, made the
    /// active document; the user's picks are typed on standard input.
    /// </summary>
    public class attribute_tests
    {
        private readonly ObjectId[] title = new ObjectId[2];
        private readonly ObjectId[] subtitle = new ObjectId[2];
        private readonly ObjectId[] block = new ObjectId[2];

        /// <summary>
        /// Handles are the object count plus one, so the first block gets title 1, subtitle 2 and
        /// block 3, and the second gets 4, 5 and 6.
        /// </summary>
        public attribute_tests()
        {
            Database db = new Database();
            for (int i = 0; i < 2; i++)
            {
                BlockReference br = new BlockReference();
                title[i] = db.Add(new AttributeReference { Tag = "TITLE", TextString = "title" + i });
                subtitle[i] = db.Add(new AttributeReference { Tag = "SUBTITLE", TextString = "subtitle" + i });
                br.AttributeCollection.Add(title[i]);
                br.AttributeCollection.Add(subtitle[i]);
                block[i] = db.Add(br);
            }
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument = new Document(db);
        }

        private static void Pick(string line)
        {
            // The trailing newline ends the one line that GetSelection reads; an empty string
            // gives a blank line, which picks nothing.
            Console.SetIn(new StringReader(line + Environment.NewLine));
        }

        private static string Value(ObjectId id)
        {
            // Disposing without a commit puts back the copy taken on open, which holds the same
            // text, so reading changes nothing.
            using (Transaction tr = id.Database.TransactionManager.StartTransaction())
            {
                return ((AttributeReference)tr.GetObject(id, OpenMode.ForRead)).TextString;
            }
        }

        [Fact]
        public void Select_Entities_writes_the_value_into_the_named_attribute_of_the_picked_blocks()
        {
            editor_view_model vm = new editor_view_model();
            // Lower case must still match the TITLE tag, while SUBTITLE, which only contains the
            // name, must stay unchanged.
            vm.att_name = "title";
            vm.att_value = "Rev B";

            Pick(block[1].Handle.ToString());
            vm.Select_Entities();

            Assert.Equal("Rev B", Value(title[1]));
            Assert.Equal("subtitle1", Value(subtitle[1]));
            Assert.Equal("title0", Value(title[0]));
        }

        [Fact]
        public void Clear_All_empties_every_attribute_of_the_picked_blocks()
        {
            Pick(block[0].Handle.ToString());
            new editor_view_model().Clear_All();

            Assert.Equal("", Value(title[0]));
            Assert.Equal("", Value(subtitle[0]));
            Assert.Equal("title1", Value(title[1]));
        }

        [Fact]
        public void Nothing_changes_when_nothing_is_picked_or_no_attribute_is_chosen()
        {
            editor_view_model vm = new editor_view_model();
            vm.att_name = "TITLE";
            vm.att_value = "Rev B";
            // A blank pick makes GetSelection return Error, so neither command may write anything.
            Pick("");
            vm.Select_Entities();
            Pick("");
            vm.Clear_All();

            // With both blocks picked, a null name must still change nothing.
            vm.att_name = null;
            Pick(block[0].Handle + " " + block[1].Handle);
            vm.Select_Entities();

            Assert.Equal("title0", Value(title[0]));
            Assert.Equal("title1", Value(title[1]));
            Assert.Equal("subtitle0", Value(subtitle[0]));
        }
    }
}
