/// <summary>
/// Analytics event kinds numbered zero to ten; HSAnalyticEventDes uses these values as array
/// indexes to look up description strings.
/// </summary>
public enum HSAnalyticEvent
{
	EVENT_GET_PROP = 0,
	EVENT_USE_PROP = 1,
	EVENT_GET_CONIS = 2,
	EVENT_SPEND_CONIS = 3,
	EVENT_TRY_PAY = 4,
	EVENT_OPEN_PAY_UI = 5,
	EVENT_GATE_START = 6,
	EVENT_GATE_FAIL = 7,
	EVENT_GATE_TRY = 8,
	EVENT_LOG_OUT = 9,
	EVENT_COUNT = 10,
}
