/*
 * Checks three parts of the map framework. In the hex grid, distance is symmetric, world positions
 * map back to their hex, and GetRange returns each hex within a radius once, with an optional
 * inner radius. In the event system, listeners registered by enum or by name both hear an event
 * sent either way, and can be removed by owner. DataManager fills the game settings and terrain
 * lists from XML.
 */
using System;
using System.Collections.Generic;
using HoneyFramework;
using UnityEngine;
using Xunit;

public class HoneyFrameworkTests
{
    [Fact]
    public void HexDistanceAndWorldPositionsAgree()
    {
        Vector3i a = new Vector3i(0, 0, 0), b = new Vector3i(2, -3, 1);
        // Cube coordinates sum to zero, and the distance is the largest coordinate difference:
        // max(2, 3, 1) = 3.
        Assert.Equal(3, HexCoordinates.HexDistance(a, b));
        Assert.Equal(3, HexCoordinates.HexDistance(b, a));
        foreach (Vector3i h in HexNeighbors.GetRange(b, 2))
        {
            Assert.Equal(h, HexCoordinates.GetHexCoordAt(HexCoordinates.HexToWorld3D(h)));
            // a point near the hex centre still falls in that hex
            Assert.Equal(h, HexCoordinates.GetHexCoordAt(HexCoordinates.HexToWorld3D(h) + new Vector3(0.3f, 5f, -0.2f)));
        }
    }

    [Fact]
    public void RangesHoldEveryHexWithinTheRadiusOnce()
    {
        Vector3i c = new Vector3i(1, 1, -2);
        List<Vector3i> r = HexNeighbors.GetRange(c, 2);
        // Radius 2 holds 1 + 6 + 12 = 19 hexes, and the set of the same size shows there are no
        // duplicates.
        Assert.Equal(19, r.Count);
        Assert.Equal(19, new HashSet<Vector3i>(r).Count);
        Assert.All(r, h => Assert.True(HexCoordinates.HexDistance(c, h) <= 2));
        // An inner radius of 1 leaves out the centre: 19 - 1 = 18.
        List<Vector3i> ring = HexNeighbors.GetRange(c, 2, 1);
        Assert.Equal(18, ring.Count);
        Assert.DoesNotContain(c, ring);
    }

    [Fact]
    public void AnEventReachesItsListenersWhetherNamedByEnumOrString()
    {
        object owner = new object();
        int heard = 0;
        MHEventSystem.RegisterListener(MHEvent.Name.GAMEPLAY_PRE_NEW_TURN, (s, e) => heard++, owner);
        MHEventSystem.RegisterListener(MHEvent.Name.GAMEPLAY_PRE_NEW_TURN.ToString(), (s, e) => heard += 10, owner);
        MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_PRE_NEW_TURN, null, null);
        MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_PRE_NEW_TURN.ToString(), null, null);
        // Each listener hears both triggers: 2 × 1 + 2 × 10 = 22, so the enum and its string name
        // one event.
        Assert.Equal(22, heard);
        // Removing by owner drops both listeners, so the count stays at 22.
        MHEventSystem.UnRegisterListenersLinkedToObject(owner);
        MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_PRE_NEW_TURN, null, null);
        Assert.Equal(22, heard);
    }

    [Fact]
    public void DataManagerLoadsBothXmlTables()
    {
        TestHost.Begin();
        // The lists and the instance are cleared, so GetInstance reloads from the XML files rather
        // than keeping earlier state.
        MHGameSettings.list = null;
        MHTerrain.list = null;
        DataManager.instance = null;
        DataManager.GetInstance();
        Assert.NotEmpty(MHGameSettings.list);
        Assert.True(MHGameSettings.GetInstance().turnLimiter > 1);
        Assert.NotEmpty(MHTerrain.list);
    }
}
