/*
 * Bridges Point to System.Numerics vectors and to 2D arrays indexed as [X, Y].
 */
using Wellevan.Engine.Core.Data;

namespace Wellevan.Engine.Core.Extensions;

public static class PointExtensions
{
    public static System.Numerics.Vector2 ToVector2(this Point point) => new(point.X, point.Y);

    public static T Get<T>(this T[,] grid, Point point) => grid[point.X, point.Y];
}
