/// <summary>
/// Contract for an app rating prompt: count significant events, ask whether the player already
/// rated or declined, and set the prompt's texts.
/// </summary>
internal interface IAppiraterWrapper
{
    void _IncrementSignificantEvent(bool showRateLaterButton);

    bool _HasPlayerAlreadyRatedOrDeclined();

    void _SetAppiRaterText(string message, string title, string rate, string cancel, string rateLater);
}
