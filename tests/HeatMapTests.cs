/*
 * Checks distances around a one-cell wall on a 3×2 grid, then, when raylib loads, draws two heat
 * maps and samples pixel colours.
 */
using System.Runtime.InteropServices;
using Raylib_cs;
using Wellevan.Engine.Pathfinding.Utilities;
using Wellevan.Engine.RayLib.Pathfinding.Extensions;
using Xunit;

public class HeatMapTests
{
    [Fact]
    public void DrawsDistancesRoundAWall()
    {
        var calculator = new GridDistanceCalculator(3, 2);
        calculator.Calculate(new(2, 1), _ => false); // a rerun must start afresh
        // Only (1,0) is blocked, so the path runs (0,0), (0,1), (1,1), (2,1), (2,0): four steps.
        calculator.Calculate(new(0, 0), p => p.X != 1 || p.Y != 0);
        Assert.Equal(4, calculator.MaxDistance);
        // Skips the rest when the native raylib library cannot be loaded.
        Assert.SkipUnless(NativeLibrary.TryLoad("raylib", typeof(Raylib).Assembly, null, out _), "no raylib");
        Raylib.InitWindow(80, 40, "");
        Raylib.BeginDrawing();
        Raylib.ClearBackground(Color.Black);
        calculator.DrawHeatMap(new(new(0, 0), new(20, 20)), 1);
        // With nothing walkable, only the start is reached and MaxDistance becomes 0.
        calculator.Calculate(new(0, 0), _ => false);
        calculator.DrawHeatMap(new(new(60, 0), new(20, 20)), 1);
        Rlgl.DrawRenderBatchActive(); // raylib batches draws until EndDrawing
        var image = Raylib.LoadImageFromScreen();
        Raylib.EndDrawing();
        Raylib.CloseWindow();
        Color[] expected = [Color.Blue, Color.Black, Color.Red, Color.Blue];
        // Samples x = 10, 30, 50, 70 at y = 10, the centres of four 20-pixel columns across the
        // window.
        for (var i = 0; i < 4; i++)
            Assert.Equal(expected[i], Raylib.GetImageColor(image, 10 + 20 * i, 10));
    }
}
