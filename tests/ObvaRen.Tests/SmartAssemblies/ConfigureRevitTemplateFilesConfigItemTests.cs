/*
 * Checks that a template-file row's Browse command opens the picker at the current path, keeps a
 * picked file only when the validator accepts it, and keeps the old path on cancel, rejection or a
 * throwing picker. The static picker is swapped for a scripted one and restored afterwards.
 */
using System;
using System.Collections.Generic;
using ObvaRen.Revit.FramingExtensions4D;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using Xunit;

namespace ObvaRen.Tests.SmartAssemblies
{
    /// <summary>
    /// A template-file row takes the file the user picks, when its validator accepts it.
    /// </summary>
    public class ConfigureRevitTemplateFilesConfigItemTests : IDisposable
    {
        /// <summary>
        /// PickFile is a static delegate; saving it here and restoring it in Dispose keeps the stub
        /// out of other tests.
        /// </summary>
        private readonly Func<string, string> _picker = FileBrowseUtils.PickFile;

        public void Dispose() => FileBrowseUtils.PickFile = _picker;

        [Fact]
        public void Browse_keeps_a_picked_file_the_validator_accepts_and_nothing_when_cancelled_or_failing()
        {
            // The three browses return an accepted .rte, a .txt the validator rejects, and null as
            // a cancel; only the first changes FullPath and raises PropertyChanged.
            var picks = new Queue<string>(new[] { "/t/a.rte", "/t/b.txt", null });
            var startedAt = new List<string>();
            FileBrowseUtils.PickFile = path =>
            {
                startedAt.Add(path);
                return picks.Dequeue();
            };
            var item = new ConfigureRevitTemplateFilesConfigItem { FullPath = "/t/old.rte" };
            item.SetPathValidator(path => path.EndsWith(".rte"));
            var changes = new List<string>();
            item.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            item.Browse.Execute(null);
            item.Browse.Execute(null);
            item.Browse.Execute(null);

            Assert.Equal("/t/a.rte", item.FullPath);
            Assert.Equal(new[] { "/t/old.rte", "/t/a.rte", "/t/a.rte" }, startedAt);
            Assert.Equal(new[] { "FullPath" }, changes);

            // With no validator any picked path is taken, so the .txt is kept; the throwing picker
            // then leaves it unchanged.
            item.SetPathValidator(null);
            FileBrowseUtils.PickFile = path => "/t/b.txt";
            item.Browse.Execute(null);
            FileBrowseUtils.PickFile = path => throw new InvalidOperationException();
            item.Browse.Execute(null);
            Assert.Equal("/t/b.txt", item.FullPath);
        }
    }
}
