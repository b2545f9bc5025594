/*
 * Floods a fixed grid breadth-first from one cell, writing step counts into Resource and the
 * reached cells into Visited; only Visited is cleared between runs.
 */
using Wellevan.Engine.Core.Data;

namespace Wellevan.Engine.Pathfinding.Utilities;

public class GridDistanceCalculator(int width, int height)
{
    private static readonly Point[] Steps = [new(1, 0), new(-1, 0), new(0, 1), new(0, -1)];

    public int[,] Resource { get; } = new int[width, height];
    public HashSet<Point> Visited { get; } = [];
    public int MaxDistance { get; private set; }

    /// <summary>Finds each reachable cell's step distance from the start.</summary>
    public void Calculate(Point start, Func<Point, bool> isWalkable)
    {
        Visited.Clear();
        Visited.Add(start);
        Resource[start.X, start.Y] = 0;
        var queue = new Queue<Point>([start]);
        // Breadth first, so distances never fall.
        while (queue.TryDequeue(out var point))
        {
            // Dequeues come in rising distance, so the last one leaves the largest.
            MaxDistance = Resource[point.X, point.Y];
            foreach (var next in Steps.Select(step => point + step))
                if ((uint)next.X < width && (uint)next.Y < height && isWalkable(next) && Visited.Add(next))
                {
                    Resource[next.X, next.Y] = MaxDistance + 1;
                    queue.Enqueue(next);
                }
        }
    }
}
