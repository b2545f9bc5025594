/*
 * Integer grid points with component-wise + and *, and rectangles given by a position and a size.
 */
namespace Wellevan.Engine.Core.Data;

public record struct Point(int X, int Y)
{
    public static Point operator +(Point a, Point b) => new(a.X + b.X, a.Y + b.Y);
    public static Point operator *(Point a, Point b) => new(a.X * b.X, a.Y * b.Y);
}

public record struct Rect(Point Position, Point Size);
