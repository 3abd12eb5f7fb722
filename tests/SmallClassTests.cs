using System;
using Xunit;

public class SmallClassTests
{
    [Fact]
    public void IdStorrageKeepsEachIdOnce()
    {
        var ids = new IdStorrage();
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
        Assert.Throws<IndexOutOfRangeException>(() => HSAnalyticEventDes.GetEventDes(HSAnalyticEvent.EVENT_COUNT));
    }
}
