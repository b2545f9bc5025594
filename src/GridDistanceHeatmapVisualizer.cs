using Wellevan.Engine.Core.Data;
using Wellevan.Engine.Core.Extensions;
using Wellevan.Engine.Pathfinding.Utilities;
using Raylib_cs;

namespace Wellevan.Engine.RayLib.Pathfinding.Extensions;

public static class GridDistanceHeatmapVisualizer
{
    /// <summary>
    /// Draws a debug heatmap of cost values on a grid.
    /// </summary>
    /// <param name="calculator">Calculator resource</param>
    /// <param name="topLeftCell">Top left cell, giving the grid offset and cell size</param>
    /// <param name="alpha">Alpha Value</param>
    /// <param name="includeNumbers">Include the numbers</param>
    public static void DrawHeatMap(this GridDistanceCalculator calculator, Rect topLeftCell, float alpha = 0.5f, bool includeNumbers = false)
    {
        foreach (var point in calculator.Visited)
        {
            var distance = calculator.Resource.Get(point);
            // Dividing by MaxDistance maps the farthest visited cell to 1; the clamp below keeps
            // any value outside 0..1 at the end colours; Max keeps a lone start at 0, not NaN.
            var normalized = (float)distance / Math.Max(calculator.MaxDistance, 1);

            // Color gradient (blue -> red)
            var color = Raylib.ColorLerp(Color.Blue, Color.Red, Math.Clamp(normalized, 0, 1));

            // Grid coordinates scale by cell size to get pixel offsets from the top-left cell.
            var pos = point * topLeftCell.Size;
            // The 2-pixel offset and 4-pixel shrink leave a gap on every side, so adjacent cells
            // stay visually separate.
            Raylib.DrawRectangleV((pos + topLeftCell.Position).ToVector2()+new System.Numerics.Vector2(2,2),
                topLeftCell.Size.ToVector2()-new System.Numerics.Vector2(4,4),
                Raylib.ColorAlpha(color, alpha));
            if (includeNumbers)
                Raylib.DrawTextEx(Raylib.GetFontDefault(), calculator.Resource.Get(point).ToString(),
                    (pos + topLeftCell.Position).ToVector2()+new System.Numerics.Vector2(2,2), 10, 1, Color.White);
        }
    }

}
