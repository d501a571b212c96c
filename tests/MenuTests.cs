/*
 * Checks the menu through the host. Its clicks must load the other scenes, open the store page and
 * quit. Its endless road must recycle pieces only behind the runner and stay within the sizes and
 * bounds the scene sets.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is one static player, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Fact]
    public void MenuOpensEachSceneAndTheStorePageAndQuits()
    {
        Host.Start();
        // The timeout is cleared first, so the assert after one menu frame shows that the scene
        // set NeverSleep itself.
        Screen.sleepTimeout = 0;
        Assert.StartsWith("CarMenu", Host.Command("frames 1"));
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.StartsWith("Help", Host.Command("click HelpClick"));
        Assert.StartsWith("CarMenu", Host.Command("click back"));
        Assert.StartsWith("opened https://play.google.com/store/apps/", Host.Command("click MoregamesClick"));
        Assert.StartsWith("MainScene", Host.Command("click PlayClick"));
        // This goes back to the menu, since the previous click left the run scene loaded; the
        // reply to a quit is just "quit".
        Host.Start();
        Assert.Equal("quit", Host.Command("click QuitClick"));
    }

    [Fact]
    public void MenuRoadMovesItsOldestPieceToTheFrontOnlyOnceTheRunnerPassesIt()
    {
        Host.Start();
        Host.Command("frames 1");
        RoadMapping road = Object.FindObjectOfType<RoadMapping>();
        Transform runner = Object.FindObjectOfType<Runner>().transform;
        // Together with the frame above, this makes 600 frames, 10 s of Time.time, after which the
        // runner must be at z 50.
        for (int frame = 1; frame < 600; frame++)
        {
            var before = road.objectQueue.ToDictionary(piece => piece, piece => piece.position.z);
            Host.Command("frames 1");
            foreach (Transform piece in road.objectQueue)
            {
                if (piece.position.z != before[piece])
                {
                    // A piece moves only when its old z plus the recycleOffset of 8 lies behind
                    // the runner, and it moves to the end of the queue.
                    Assert.True(before[piece] + road.recycleOffset < runner.position.z);
                    Assert.Same(road.objectQueue.Last(), piece);
                }
                Assert.InRange(piece.position.y, road.minY, road.maxY);
                Assert.InRange(piece.localScale.z, road.minSize.z, road.maxSize.z);
                // With this scene's values, pieces lie from 8.1 behind the runner to 6 × (8 + 2) =
                // 60 ahead.
                Assert.InRange(piece.position.z - runner.position.z, -road.recycleOffset - 0.1f, road.numberOfObjects * (road.maxSize.z + road.maxGap.z));
            }
            Assert.True(road.objectQueue.Max(piece => piece.position.z) > runner.position.z + road.maxSize.z);
        }
        Assert.Equal(50, runner.position.z, 3);
    }
}
