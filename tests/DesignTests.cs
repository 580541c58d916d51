/*
 * Drives block dragging on the map built by Scenes.Design, one frame of pointer input at a time. A
 * press picks a block, it follows while held and lands on release. The tests also check that the
 * drag is held inside the map and that the subsoil check finds a block below the last hit.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// On the example's design map the pointer is a world x and z, and the ray aims 20 left and 20
/// up of it: pressing on the block at (30, 0) aims at the free tile (10, 20).
/// </summary>
public class DesignTests : SceneTest
{
    private static readonly Vector3 FirstBlock = new Vector3(30, 0.2f, 0);

    [Theory]
    [InlineData(24, 4, true, 0)]
    [InlineData(34, 4, false, 10)]
    public void AFreeBlockFollowsTheDragAndLandsOnTheTileUnderTheAim(float x, float y, bool onBlock, float tileX)
    {
        var (_, blocks) = Scenes.Design(FirstBlock, new Vector3(0, 0.2f, 20));
        var block = blocks[0];
        Scenes.Frame(30, 0, down: true);
        // While dragged, the block is on layer 2, which Physics.Raycast skips, so rays reach what
        // lies below it.
        Assert.Equal(2, block.layer);
        Scenes.Frame(x, y);
        // The block follows at height 35: pointer (24, 4) puts it at (4, 35, 24).
        Assert.Equal($"({x - 20}, 35, {y + 20})", block.transform.position.ToString());

        Scenes.Frame(x, y, up: true);
        // Pointer (24, 4) lands the block centred at (0, 12.2, 20), on top of the second block;
        // (34, 4) lands it at (10, 4.2, 20), on the free tile.
        Assert.Equal($"({tileX}, {(onBlock ? 12.2 : 4.2)}, 20)", block.transform.position.ToString());
        Assert.True(MoveBloqueDesign.objetoCambiado);
        // Release gives the block back its bloque layer.
        Assert.Equal(LayerMask.NameToLayer("bloque"), block.layer);
    }

    [Fact]
    public void ABlockWithAnotherOnTopIsNotPicked()
    {
        var (_, blocks) = Scenes.Design(FirstBlock, new Vector3(34, 8.2f, 0));
        // At x 28 the press hits the lower block, which has the block at (34, 8.2, 0) on top, so
        // nothing is picked and the release moves nothing.
        Scenes.Frame(28, 0, down: true);
        Scenes.Frame(24, 4, up: true);
        Assert.Equal("(30, 4.2, 0)", blocks[0].transform.position.ToString());
        Assert.False(MoveBloqueDesign.objetoCambiado);
    }

    [Theory]
    [InlineData(-50, 20, "(-40, 35, 20)")]
    [InlineData(10, -50, "(10, 35, -40)")]
    [InlineData(10, 130, "(10, 35, 120)")]
    public void ThePointerIsHeldInsideTheMapsLimits(float tileX, float tileZ, string held)
    {
        // The extra tile widens the map, yet the block stops 10 short of the tile's centre: -50
        // gives -40, and 130 gives 120.
        Scenes.Tile(tileX, tileZ);
        var (_, blocks) = Scenes.Design(FirstBlock);
        Scenes.Frame(30, 0, down: true);
        Scenes.Frame(tileX + 20, tileZ - 20);
        Assert.Equal(held, blocks[0].transform.position.ToString());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void WhatLiesBelowTheLastHitIsABlockOnTheSubsoilLayers(bool blockBelow)
    {
        var (mover, _) = Scenes.Design(blockBelow ? new[] { FirstBlock, new Vector3(10, -12, 20) } : new[] { FirstBlock });
        // The optional second block lies at (10, -12, 20), below the tile (10, 20) that the press
        // aims at.
        mover.mascaraSubsuelo = 1 << LayerMask.NameToLayer("bloque");
        mover.bajaRayo = 8;
        Scenes.Frame(30, 0, down: true);
        mover.doCheckSubsuelo();
        Assert.Equal(blockBelow, mover.checkCollisionSubsuelo);
    }
}
