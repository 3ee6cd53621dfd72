using TMPro;
using Xunit;

public class ValidatorTests
{
    // Feeds the characters one at a time, as a TMP input field does, keeping the text that the
    // validator leaves.
    static string Type(TMP_InputValidator validator, string typed)
    {
        string text = "";
        int pos = 0;
        foreach (char ch in typed)
            validator.Validate(ref text, ref pos, ch);
        return text;
    }

    [Fact]
    public void DigitValidatorPassesDigitsAndRefusesTheRest()
    {
        Assert.Equal("0429", Type(new TMP_DigitValidator(), "0a4-2 9x"));
    }

    [Fact]
    public void PhoneValidatorBuildsTheNumber()
    {
        Assert.Equal("(123) 456-7890", Type(new TMP_PhoneNumberValidator(), "1234567890"));
        Assert.Equal("(12", Type(new TMP_PhoneNumberValidator(), "1x2"));
    }
}
