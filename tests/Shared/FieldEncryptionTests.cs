using System.Text.Json.Serialization;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Security;
using BRIVETIX.Shared.Security;
using Xunit;
using static BRIVETIX.Shared.Security.BrivetixFieldEncryptionDecision;

namespace BRIVETIX.Tests.Shared;

public class SifreliTestDto
{
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
    public string? Ad { get; set; }
    public AltTestDto? Alt { get; set; }
    public List<AltTestDto> Liste { get; set; } = [];
}

public class AltTestDto
{
    [BrivetixEncryptField]
    [JsonPropertyName("tc_no")]
    public string? TcNo { get; set; }
}

public class DuzTestDto
{
    public string? Ad { get; set; }
    [BrivetixSkipFieldEncryption]
    public string? Not { get; set; }
    public byte[]? Dosya { get; set; }
}

public class FieldEncryptionTests
{
    private static BrivetixFieldEncryptionDecision Decide(Type? owner, string name, string? value = "abc") =>
        BrivetixFieldEncryptionMetadataRegistry.GetDecision(owner, name, typeof(string), value);

    [Fact]
    public void Flagged_field_is_encrypted_and_the_rest_of_its_dto_goes_plain()
    {
        Assert.Equal(Encrypt, Decide(typeof(ClientMagazaSepetKalemRequest), "istemciAnahtar"));
        Assert.Equal(Encrypt, Decide(typeof(SifreliTestDto), "ISTEMCIANAHTAR"));
        Assert.Equal(Skip, Decide(typeof(SifreliTestDto), "ad"));
        Assert.Equal(Skip, BrivetixFieldEncryptionMetadataRegistry.GetDecision(typeof(ClientMagazaSepetKalemRequest), "magazaUrunNo", typeof(int), null));
        Assert.Equal(Skip, Decide(typeof(SifreliTestDto), "istemciAnahtar", new string('A', 400)));
        Assert.Equal(Skip, Decide(typeof(SifreliTestDto), "istemciAnahtar", "data:image/png;base64,iVBO"));
    }

    [Fact]
    public void Unflagged_dto_leaves_fields_to_the_default_except_skipped_and_binary_ones()
    {
        Assert.Equal(Default, Decide(typeof(DuzTestDto), "ad"));
        Assert.Equal(Default, Decide(typeof(DuzTestDto), "bilinmeyen"));
        Assert.Equal(Default, Decide(null, "ad"));
        Assert.Equal(Skip, Decide(typeof(DuzTestDto), "not"));
        Assert.Equal(Skip, Decide(typeof(DuzTestDto), "dosya"));
    }

    [Fact]
    public void Nested_dto_and_list_elements_resolve_to_their_own_rules()
    {
        var alt = BrivetixFieldEncryptionMetadataRegistry.ResolvePropertyType(typeof(SifreliTestDto), "alt");
        Assert.Equal(typeof(AltTestDto), alt);
        Assert.Equal(Encrypt, Decide(alt, "tc_no"));

        var liste = BrivetixFieldEncryptionMetadataRegistry.ResolvePropertyType(typeof(SifreliTestDto), "liste");
        Assert.Equal(typeof(AltTestDto), BrivetixFieldEncryptionMetadataRegistry.ResolveElementType(liste));
        Assert.Equal(typeof(AltTestDto), BrivetixFieldEncryptionMetadataRegistry.ResolveElementType(typeof(AltTestDto[])));
        Assert.Null(BrivetixFieldEncryptionMetadataRegistry.ResolvePropertyType(typeof(SifreliTestDto), "yok"));
    }
}
