using System.Collections.Generic;
using System.Linq;
using NorvoNia.Framework.Abstractions;
using NorvoNia.Framework.Attributes;
using NorvoNia.Framework.Extensions;
using Xunit;

namespace NorvoNia.Tests
{
    public class FrameworkTests
    {
        class Option : ISelectableOption
        {
            public string Id { get; set; }
            public string Title { get; set; }
            public bool Selected { get; set; }
        }

        static List<Option> Options() =>
            new List<Option> {new Option {Id = "a"}, new Option {Id = "b"}, new Option {Id = "c"}};

        [Fact]
        public void SingleSelectionKeepsOnlyTheChosenOption()
        {
            var list = Options();
            list.Select(new[] {"a", "c"});
            Assert.Equal(new[] {"a", "c"}, list.Where(x => x.Selected).Select(x => x.Id));

            list.Select("b");
            Assert.Equal("b", list.Selected().Id);
            Assert.Single(list, x => x.Selected);
        }

        [Fact]
        public void SelectByIdAddsToSelectionAndReportsUnknownIds()
        {
            var list = Options();
            Assert.True(list.SelectById("c"));
            Assert.False(list.SelectById("zz"));
            Assert.Equal("c", list.Selected().Id);

            ((IEnumerable<ISelectableOption>) list).ResetSelection();
            Assert.Null(list.Selected());
        }

        class Edited
        {
            [ReadOnly("admin, editor", ExcludeForNew = true)]
            [Editor(Roles = "admin")]
            public string Name { get; set; }

            [IsImage(Editor = true)]
            public string Picture { get; set; }

            public string Plain { get; set; }
        }

        [Fact]
        public void ReadOnlyAttributeFollowsRolesAndNewItems()
        {
            var name = typeof(Edited).GetProperty(nameof(Edited.Name));
            Assert.False(name.IsReadOnly(false, null));
            Assert.True(name.IsReadOnly(true, null));
            Assert.False(name.IsReadOnly(true, new[] {"editor"}));
            Assert.True(name.IsReadOnly(true, new[] {"guest"}));
            Assert.False(typeof(Edited).GetProperty(nameof(Edited.Plain)).IsReadOnly(true, null));
        }

        [Fact]
        public void AttributeReadersFindTheirAttributes()
        {
            Assert.Equal("admin", typeof(Edited).GetProperty(nameof(Edited.Name)).GetRoles());
            Assert.Equal("", typeof(Edited).GetProperty(nameof(Edited.Plain)).GetRoles());
            Assert.True(typeof(Edited).GetProperty(nameof(Edited.Picture)).HasImageEditor());
            Assert.False(typeof(Edited).GetProperty(nameof(Edited.Plain)).HasImageEditor());
        }
    }
}
