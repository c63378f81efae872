/*
 * Checks edge cases of the level's rules: a checkpoint behind the kept one is ignored, an empty
 * sign text clears the box silently, two-variant sounds alternate, passing the swarm picks the
 * happy ending, and an unknown scene name throws.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests : LevelTest
{
    [Fact]
    public void ALowerCheckpointIsIgnored()
    {
        StartGame();
        MoveTo(player, 28, 1);
        Step(2);
        MoveTo(player, 8, 1);
        Step(2);
        MoveTo(player, 34, 1);
        Step(120);
        // The checkpoint at 28 is kept although x 8 was touched later.
        Assert.Equal(28, X(player), 3);
    }

    [Fact]
    public void AnEmptyTextWritesNothingAndClears()
    {
        Find("Textbox").GetComponent<TMPro.TextMeshProUGUI>().SetText("left over");
        // After 305 frames with no sign reached, leftover text is cleared and no Text sound plays.
        Step(305);
        Assert.Equal("", text);
        Assert.Equal(0, Played("Text"));
    }

    [Fact]
    public void TwoSoundsFoldTheVariants()
    {
        AudioDriver driver = Find("audio").GetComponent<AudioDriver>();
        for (int i = 0; i < 4; i++)
        {
            // With two variants, calls alternate 2, 1, 2, 1.
            driver.SoundDriver("Boost", false, 2);
        }
        Assert.Equal("2 1 2 1", Variants("Boost"));
    }

    [Fact]
    public void PassingTheSwarmChoosesTheHappyEnding()
    {
        StartGame();
        MoveTo(player, 50, 1);
        Step(3);
        // Once the swarm trigger is passed, running out of hope plays Happy instead of Death.
        healthHope.myHope = 1;
        Step(200);
        Assert.Equal("“When you’re at the end of your rope, tie a knot and hold on”", text);
        Assert.Equal(1, Played("Happy"));
        Assert.Equal(0, Played("Death"));
    }

    [Fact]
    public void SwappingToAnUnknownSceneFails()
    {
        ArgumentException error = Assert.Throws<ArgumentException>(() => Find("sceneManagement").GetComponent<sceneMa>().SceneSwap("Nowhere"));
        Assert.Contains("Nowhere", error.Message);
    }
}
