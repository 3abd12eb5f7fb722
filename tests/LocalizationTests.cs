/*
 * Checks the four language tables directly: each one holds its own yes_button text, and the
 * simplified Chinese table pairs every key with the value at the same position.
 */
using Bellanor.BloodInk.Localization;
using Xunit;

public class LocalizationTests
{
    [Fact]
    public void EachTableLoadsWithItsText()
    {
        Assert.Equal("Yes", English.Texts["yes_button"]);
        Assert.Equal("Oui", French.Texts["yes_button"]);
        Assert.Equal("是的", ChineseTraditional.Texts["yes_button"]);
        Assert.Equal("是", ChineseSimplified.Texts["yes_button"]);
    }

    [Fact]
    public void ChineseSimplifiedPairsKeysWithValuesByPosition()
    {
        // These keys are far apart in the table, so a one-place shift between the key list and the
        // value list would break all three asserts.
        Assert.Equal("一次任务内的射击数", ChineseSimplified.Texts["chal_Shots_Session_15_desc"]);
        Assert.Equal("取消", ChineseSimplified.Texts["no_button"]);
        Assert.StartsWith("帮助", ChineseSimplified.Texts["ope_help_text"]);
    }
}
