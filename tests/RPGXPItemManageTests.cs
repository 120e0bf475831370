/*
 * Each test gets its own temp tree, named by a new GUID. The tree holds a Game project with
 * Game.rxproj and one sheet, and an Other folder with hero.png but no Game.rxproj. Dispose deletes
 * it all. The files are written empty, since the manager only checks, lists and copies them by
 * name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CharXP.Tools;
using Xunit;

public class RPGXPItemManageTests : IDisposable
{
    readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    readonly RPGXPItemManage manage = new RPGXPItemManage();

    public RPGXPItemManageTests()
    {
        Directory.CreateDirectory(Path.Combine(root, "Game", "Graphics", "Characters"));
        File.WriteAllText(Path.Combine(root, "Game", "Game.rxproj"), "");
        File.WriteAllText(Path.Combine(root, "Game", "Graphics", "Characters", "001-Fighter01.png"), "");
        Directory.CreateDirectory(Path.Combine(root, "Other"));
        File.WriteAllText(Path.Combine(root, "Other", "hero.png"), "");
    }

    public void Dispose()
    {
        manage.Dispose();
        Directory.Delete(root, true);
    }

    string[] Listed()
    {
        // Single, because the form holds exactly one ListBox.
        return WinFormTests.Find<ListBox>(manage).Single().Items.Cast<string>().ToArray();
    }

    [Fact]
    public void OpeningAProjectListsItsSheets()
    {
        Assert.True(manage.OpenProject(Path.Combine(root, "Game")));
        Assert.Equal(new[] { "001-Fighter01.png" }, Listed());
    }

    [Fact]
    public void ImportingCopiesASheetIntoCharacters()
    {
        // With Graphics gone, the opened project lists nothing, so Import must create Characters
        // itself.
        Directory.Delete(Path.Combine(root, "Game", "Graphics"), true);
        manage.OpenProject(Path.Combine(root, "Game"));

        manage.Import(new[] { Path.Combine(root, "Other", "hero.png") });

        Assert.True(File.Exists(Path.Combine(root, "Game", "Graphics", "Characters", "hero.png")));
        Assert.Equal(new[] { "hero.png" }, Listed());
    }

    [Fact]
    public void AFolderWithoutGameRxprojIsRefused()
    {
        manage.OpenProject(Path.Combine(root, "Game"));

        // The refused open must leave the earlier project's listing in place.
        Assert.False(manage.OpenProject(Path.Combine(root, "Other")));
        Assert.Equal(new[] { "001-Fighter01.png" }, Listed());
    }
}
