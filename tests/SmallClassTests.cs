/*
 * Checks three small helpers without a scene: the id set, the analytic event name table and rules
 * added from inside TrackingObserver callbacks.
 */
using System;
using Xunit;

public class SmallClassTests
{
    [Fact]
    public void IdStorrageKeepsEachIdOnce()
    {
        var ids = new IdStorrage();
        // Two adds and one clear leave 7 absent, so ids are kept once, not counted.
        ids.EnshureId(7);
        ids.EnshureId(7);
        Assert.True(ids.HasId(7));
        ids.ClearId(7);
        Assert.False(ids.HasId(7));
    }

    [Fact]
    public void AnalyticEventNamesFollowTheEnum()
    {
        Assert.Equal("GetProp", HSAnalyticEventDes.GetEventDes(HSAnalyticEvent.EVENT_GET_PROP));
        Assert.Equal("MaxLevel", HSAnalyticEventDes.GetEventDes(HSAnalyticEvent.EVENT_LOG_OUT));
        // EVENT_COUNT lies past the name table, so its lookup throws.
        Assert.Throws<IndexOutOfRangeException>(() => HSAnalyticEventDes.GetEventDes(HSAnalyticEvent.EVENT_COUNT));
    }

    [Fact]
    public void ObserverRuleMayAddARuleForANewTrack()
    {
        var tracker = new Tracker();
        var observer = new TrackingObserver(tracker);
        int fired = -1;
        // The first rule's callback adds a second rule during Check; that rule fires on the next
        // Check and hands its id, 7, to its callback.
        observer.AddRule((int)PlayerSaveValueType.ConsumablesHPUsed, 1f, delegate { observer.AddRule((int)PlayerSaveValueType.ConsumablesReviveUsed, 1f, id => fired = id, 7); }, 0);
        tracker.TrackValue(PlayerSaveValueType.ConsumablesHPUsed, 1f);
        observer.Check();
        tracker.TrackValue(PlayerSaveValueType.ConsumablesReviveUsed, 1f);
        observer.Check();
        Assert.Equal(7, fired);
    }
}
