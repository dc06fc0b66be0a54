/*
 * Switches StaticLanguage to Arabic and checks its shaped texts, then checks that a FixGUITextCS
 * copies its text, with Hindu digits, into the GUIText beside it after one engine step.
 */
using UnityEngine;
using Xunit;

/// <summary>Arabic texts shaped into joined presentation forms, in display order.</summary>
public class ArabicTests
{
    [Fact]
    public void ArabicTextsComeOutShapedInDisplayOrder()
    {
        StaticLanguage.SetTexts("Arabic");
        Assert.Equal("A \uFEA1\uFEB0\uFED7 \uFEB1\uFEEE\uFED7", StaticLanguage.stageName[16]);
        Assert.EndsWith(" 3", StaticLanguage.stageDifficulty[0]);
        Assert.StartsWith(".", StaticLanguage.tutorialSentence[0]);
        Assert.EndsWith("\uFEA3\u064E", StaticLanguage.tutorialSentence[0]);
        // Set back to English because the texts are static and the other tests read them.
        StaticLanguage.SetTexts("English");
    }

    [Fact]
    public void GuiTextGetsHinduDigits()
    {
        Harness.Fresh();
        var go = new GameObject("label");
        GUIText gui = go.AddComponent<GUIText>();
        FixGUITextCS fix = go.AddComponent<FixGUITextCS>();
        fix.text = "3 إلى 5";
        fix.hinduNumbers = true;
        Engine.Step();
        Assert.Equal("\u0665 \uFEF0\uFEDF\uFE87 \u0663", gui.text);
    }
}
