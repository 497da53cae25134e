using BRIVETIX.Shared.Text;
using Xunit;

namespace BRIVETIX.Tests.Shared;

public class TextTests
{
    [Theory]
    [InlineData(null, null)]
    [InlineData("", "")]
    [InlineData("&Ccedil;ocuk&nbsp;&#351;urubu", "Çocuk şurubu")]
    [InlineData("&amp;amp;amp;#304;la&ccedil;", "İlaç")]
    [InlineData("&amp;Ccedil;ocuk &amp;ouml;", "Çocuk ö")]
    [InlineData("&amp;amp;amp;amp;#304;", "&amp;#304;")]
    [InlineData("&amp;#1114112;", "&#1114112;")]
    [InlineData("&amp;#55296;", "&#55296;")]
    public void HtmlEntityTurkceDecoder_decodes_up_to_three_levels_and_keeps_invalid_numbers(string? input, string? expected) =>
        Assert.Equal(expected, HtmlEntityTurkceDecoder.Decode(input));

    [Fact]
    public void TurkishText_compares_with_turkish_casing_and_null_rules()
    {
        Assert.True(TurkishText.ContainsIgnoreCase("İSTANBUL ECZANESİ", "istanbul"));
        Assert.True(TurkishText.ContainsIgnoreCase(null, ""));
        Assert.False(TurkishText.ContainsIgnoreCase(null, "a"));
        Assert.True(TurkishText.EqualsIgnoreCase("ISPARTA", "ısparta"));
        Assert.False(TurkishText.EqualsIgnoreCase("ISPARTA", "isparta"));
        Assert.True(TurkishText.EqualsIgnoreCase(null, null));
        Assert.False(TurkishText.EqualsIgnoreCase(null, ""));
    }
}
