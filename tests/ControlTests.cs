/*
 * Checks ImageControl's matrix against hand-worked colours and ImageMove's arrows, reaching
 * controls through WinFormTests.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using CharXP;
using Xunit;

public class ControlTests
{
    static float[] Apply(ColorMatrix m, float r, float g, float b)
    {
        // The colour is taken as the row vector (r, g, b, 0, 1): the alpha row is skipped, and row
        // 4 adds the offsets.
        return Enumerable.Range(0, 3).Select(j => r * m[0, j] + g * m[1, j] + b * m[2, j] + m[4, j]).ToArray();
    }

    static ColorMatrix Matrix(int hue, int saturation, int brightness)
    {
        ImageControl control = new ImageControl();
        // Find returns the sliders in the order ImageControl adds them: hue, saturation,
        // brightness.
        TrackBar[] bars = WinFormTests.Find<TrackBar>(control);
        bars[0].Value = hue;
        bars[1].Value = saturation;
        bars[2].Value = brightness;
        return control.GetColorMatrix();
    }

    [Fact]
    public void ColorMatrixRules()
    {
        // At s = 1 and angle 0 (so a = b = 0), every factor is the identity.
        ColorMatrix start = Matrix(0, 100, 0);
        for (int i = 0; i < 5; i++)
            for (int j = 0; j < 5; j++)
                Assert.Equal(i == j ? 1f : 0f, start[i, j]);

        // At s = 0 every row i is LUMINANCE[i] in all three columns, so each channel gets the same
        // weighted sum.
        float[] grey = Apply(Matrix(0, 0, 0), 0.2f, 0.9f, 0.4f);
        Assert.Equal(grey[0], grey[1], 5);
        Assert.Equal(grey[1], grey[2], 5);

        // At 120°, cos = -0.5 gives a = 0.5 and b = 0.5, so row 0 is (0, 1, 0) and red turns
        // green.
        float[] green = Apply(Matrix(120, 100, 0), 1, 0, 0);
        Assert.Equal(new[] { 0f, 1f, 0f }, green.Select(c => (float)System.Math.Round(c, 5)));

        Assert.Equal(0.5f, Apply(Matrix(0, 100, 50), 0, 0, 0)[1], 5);

        ColorMatrix scale = new ColorMatrix { Matrix00 = 2 };
        ColorMatrix shift = new ColorMatrix { Matrix40 = 0.25f };
        // Append applies scale and then shift, so the 0.25 offset is left as it is; Prepend
        // applies shift first, so scale doubles it to 0.5.
        Assert.Equal(0.25f, ImageControl.Multiply(scale, shift, CharXP.MatrixOrder.Append)[4, 0]);
        Assert.Equal(0.5f, ImageControl.Multiply(scale, shift, CharXP.MatrixOrder.Prepend)[4, 0]);
    }

    [Fact]
    public void EachArrowStepsOnePixel()
    {
        ImageMove move = new ImageMove();
        int changes = 0;
        move.OffsetChanged += delegate { changes++; };
        Button[] arrows = WinFormTests.Find<Button>(move);

        foreach (var step in new[] { new { Text = "→", Offset = new Point(1, 0) }, new { Text = "↓", Offset = new Point(1, 1) },
                                     new { Text = "←", Offset = new Point(0, 1) }, new { Text = "↑", Offset = new Point(0, 0) } })
        {
            WinFormTests.Click(arrows.Single(b => b.Text == step.Text));
            Assert.Equal(step.Offset, move.Offset);
        }
        Assert.Equal(4, changes);
    }
}
