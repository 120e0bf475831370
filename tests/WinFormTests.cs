/*
 * Drives a real WinForm against sheets written under Application.StartupPath: a Test 16 x 16
 * folder with one folder per layer, a full red sheet in 模板 and a blue 4 x 4 corner in 衣服. Each
 * test picks that size through the 新建 menu, clicks through the protected OnClick, saves the
 * composed picture to a temp file and reads its pixels back. Tests run one at a time, since every
 * instance writes and deletes the same folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CharXP;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The main window's jobs, through a WinForm as Main builds it, with sheets of 16 x 16 that the
/// test writes into a size folder of its own under the Image folder.
/// </summary>
public class WinFormTests : IDisposable
{
    static readonly string[] Layers = { "模板", "脸", "眼睛", "头发", "衣服", "饰品1", "饰品2", "饰品3" };
    readonly string sizeFolder = Path.Combine(Application.StartupPath, "Image", "Test 16 x 16");
    readonly string saved = Path.GetTempFileName();
    readonly WinForm form;

    public WinFormTests()
    {
        foreach (string layer in Layers)
            Directory.CreateDirectory(Path.Combine(sizeFolder, layer));
        Sheet("模板", 0, 0, 16, 16, Color.Red);
        Sheet("衣服", 0, 0, 4, 4, Color.Blue);
        form = new WinForm();
        ChooseSize();
    }

    void ChooseSize()
    {
        form.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Single(i => i.Text == "Test").PerformClick();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(sizeFolder, true);
        File.Delete(saved);
    }

    void Sheet(string layer, int x, int y, int width, int height, Color color)
    {
        // Pixels outside the filled rectangle stay transparent, so lower layers show through.
        using (Bitmap sheet = new Bitmap(16, 16))
        {
            using (Graphics g = Graphics.FromImage(sheet))
                g.FillRectangle(new SolidBrush(color), x, y, width, height);
            sheet.Save(Path.Combine(sizeFolder, layer, "sheet.png"));
        }
    }

    internal static T[] Find<T>(Control parent) where T : Control
    {
        // Depth first, each control before its own children; parent itself is left out.
        return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(Find<T>(c))).ToArray();
    }

    internal static void Click(Button button)
    {
        // PerformClick does nothing on a form that was never shown, because it needs a visible,
        // enabled button; OnClick raises Click regardless.
        typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
    }

    ImageView View(string layer)
    {
        return Find<ImageView>(form).Single(v => v.Path == Path.Combine(sizeFolder, layer));
    }

    Control Panel(string layer)
    {
        return View(layer).Parent;
    }

    void Put(string layer)
    {
        // The sheet button is the only one with a Tag; the blank button has none.
        Click(Find<ImageButton>(View(layer)).Single(b => b.Tag != null));
    }

    Bitmap Save()
    {
        Find<Draw>(form).Single().SaveImage(saved);
        // The copy lets the file-backed Bitmap be disposed, which releases the file for the next
        // save and for Dispose.
        using (Bitmap bitmap = new Bitmap(saved))
            return new Bitmap(bitmap);
    }

    [Fact]
    public void NewListsOneEntryForEachSizeFolder()
    {
        MenuItem menu = form.Menu.MenuItems[0];

        Assert.Equal("新建(&N)", menu.Text);
        Assert.Equal(new[] { "RPGXP", "Test" }, menu.MenuItems.Cast<MenuItem>().Select(i => i.Text).OrderBy(t => t));
    }

    [Fact]
    public void ChoosingASizeSetsTheCanvasAndFillsEachTab()
    {
        Assert.Equal(new Size(16, 20), Find<Draw>(form).Single().Size);
        foreach (string layer in Layers)
        {
            ImageButton[] buttons = Find<ImageButton>(View(layer));
            int sheets = layer == "模板" || layer == "衣服" ? 1 : 0;
            Assert.Equal(1 + sheets, buttons.Length);
            Assert.Null(buttons[0].Tag);
        }
    }

    [Fact]
    public void SheetsGoOnTheirLayersAndTheBlankButtonTakesThemOff()
    {
        Put("模板");
        Assert.Equal(Color.Red.ToArgb(), Save().GetPixel(8, 8).ToArgb());

        Put("衣服");
        Bitmap both = Save();
        Assert.Equal(new Size(16, 16), both.Size);
        // Blue at (1, 1) inside the 4 x 4 corner and red at (8, 8) outside it: 衣服 is drawn over
        // 模板.
        Assert.Equal(Color.Blue.ToArgb(), both.GetPixel(1, 1).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), both.GetPixel(8, 8).ToArgb());

        Click(Find<ImageButton>(View("衣服")).Single(b => b.Tag == null));
        Assert.Equal(Color.Red.ToArgb(), Save().GetPixel(1, 1).ToArgb());
    }

    [Fact]
    public void ThePreviewStepsTheWalkingRowThroughTheFrames()
    {
        Sheet("饰品1", 4, 0, 4, 16, Color.Lime);
        // The form was built before 饰品1 had a sheet; choosing the size again gives its view the
        // sheet button that Put needs.
        ChooseSize();
        Put("饰品1");
        Draw draw = Find<Draw>(form).Single();
        Bitmap preview = new Bitmap(16, 20);

        draw.DrawToBitmap(preview, new Rectangle(0, 0, 16, 20));
        Assert.Equal(Color.White.ToArgb(), preview.GetPixel(1, 17).ToArgb());

        // The tick is called directly rather than waiting on the timer; after one tick, x = 1, 5,
        // 9 and 13 of row 17 all show lime.
        typeof(Draw).GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(draw, new object[] { null, EventArgs.Empty });
        draw.DrawToBitmap(preview, new Rectangle(0, 0, 16, 20));
        for (int x = 1; x < 16; x += 4)
            Assert.Equal(Color.Lime.ToArgb(), preview.GetPixel(x, 17).ToArgb());
    }

    [Fact]
    public void ASliderRecoloursOnlyItsOwnLayer()
    {
        Put("模板");
        Put("衣服");
        TrackBar saturation = Find<TrackBar>(Panel("模板"))[1];

        saturation.Value = 0;

        Bitmap bitmap = Save();
        Color grey = bitmap.GetPixel(8, 8);
        // With s = 0, GetColorMatrix maps red (255, 0, 0) to about 0.3086 × 255 ≈ 79 in every
        // channel, while 衣服's blue stays as it is.
        Assert.True(grey.R == grey.G && grey.G == grey.B && grey.R > 0, grey.ToString());
        Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(1, 1).ToArgb());
    }

    [Fact]
    public void AnArrowMovesOnlyItsOwnLayer()
    {
        Put("模板");
        Put("衣服");

        Click(Find<Button>(Panel("衣服")).Single(b => b.Text == "→"));

        Bitmap bitmap = Save();
        // The blue square now spans x = 1 to 4, so red shows at x = 0 and x = 5.
        Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 1).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(4, 1).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(5, 1).ToArgb());
    }
}
