using System.Security.Claims;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using BRIVETIX.Shared.Permissions;
using Xunit;

namespace BRIVETIX.Tests.Shared;

public class PermissionTests
{
    private static ClaimsPrincipal User(bool authenticated, params Claim[] claims) =>
        new(new ClaimsIdentity(claims, authenticated ? "test" : null));

    [Fact]
    public void ListePermissionHelper_allows_search_by_list_claim_or_full_access_and_strips_otherwise()
    {
        Assert.True(ListePermissionHelper.CanAra(null, ["firma.ara"], "Firma"));
        Assert.True(ListePermissionHelper.CanAra(User(true, new Claim("permission", "Tanimlamalar.Ara")), null, "Tanimlamalar"));
        Assert.True(ListePermissionHelper.CanAra(User(true, new Claim(ClaimTypes.Role, "Sistem Yöneticisi")), null, "Firma"));
        Assert.False(ListePermissionHelper.CanAra(User(false, new Claim(ClaimTypes.Role, "Admin")), ["Firma.View"], "Firma"));

        var request = new DozAsimListeRequest { Search = "x" };
        ListePermissionHelper.StripTanimlamaListeRequest(null, ["Firma.Ara"], "Tanimlamalar", request);
        Assert.Null(request.Search);
        Assert.Null(ListePermissionHelper.SanitizeSearch(null, [], "Firma", "abc"));
        Assert.Equal("abc", ListePermissionHelper.SanitizeSearch(null, ["Firma.Ara"], "Firma", "  abc "));
        Assert.Equal("Bilinmeyen.Ara", ListePermissionHelper.ResolvePermissionCode("Bilinmeyen", "Ara"));
    }

    [Theory]
    [InlineData("Atc", "Tanimlamalar", true)]
    [InlineData("FirsatOrtak", "Firsatlar", true)]
    [InlineData("Firma", "Firma", true)]
    [InlineData("Bilinmeyen", "Bilinmeyen", false)]
    [InlineData(" ", "", false)]
    public void ListePermissionModuleResolver_maps_controllers(string controller, string module, bool crud)
    {
        Assert.Equal(module, ListePermissionModuleResolver.GetPermissionModule(controller));
        Assert.Equal(crud, ListePermissionModuleResolver.SupportsCrudList(controller));
    }

    [Fact]
    public void PermissionCatalog_lists_every_permission_once_with_kind_and_module()
    {
        var items = PermissionCatalog.GetItems();
        Assert.Equal(PermissionConstants.All.Count, items.Select(x => x.Code).Distinct().Count());
        Assert.Equal(Enumerable.Range(0, items.Count), items.Select(x => x.SortOrder));

        PermissionCatalogItemResponse Item(string code) => items.Single(x => x.Code == code);
        Assert.Equal(PermissionUiKind.Page, Item("Firma.View").Kind);
        Assert.Equal(PermissionUiKind.Button, Item("Firma.Ara").Kind);
        Assert.Equal(PermissionUiKind.Action, Item("LegacySync.Execute").Kind);
        Assert.EndsWith(" EEYS veri senkronizasyonu, veri aktarimi.", Item("LegacySync.Execute").Description);

        var grup = Item(GenelAyarPermissionCodes.GrupGoruntule("Banka havalesi"));
        Assert.Equal("GenelAyar", grup.ModuleKey);
        Assert.Equal(PermissionUiKind.Button, grup.Kind);
        Assert.Contains("Banka havalesi", grup.DisplayName);
    }

    [Fact]
    public void GenelAyarPermissionFilter_keeps_viewable_items_and_marks_editable_ones()
    {
        List<GenelAyarListItemResponse> Items() =>
        [
            new() { SystemAd = "Odeme.Iyzico.ApiKey", Grup = "iyzico" },
            new() { SystemAd = "Odeme.Havale.Iban", Grup = "Banka havalesi" },
        ];

        var byGrup = GenelAyarPermissionFilter.Apply(Items(), [GenelAyarPermissionCodes.GrupGoruntule("iyzico")]);
        Assert.Equal("Odeme.Iyzico.ApiKey", Assert.Single(byGrup).SystemAd);
        Assert.False(byGrup[0].CanEdit);

        var byAyar = GenelAyarPermissionFilter.Apply(Items(),
            [GenelAyarPermissionCodes.AyarGoruntule("Odeme.Havale.Iban"), GenelAyarPermissionCodes.AyarDuzenle("Odeme.Havale.Iban")]);
        Assert.True(Assert.Single(byAyar).CanEdit);

        Assert.All(GenelAyarPermissionFilter.Apply(Items(), ["genelayar.edit"]), x => Assert.True(x.CanEdit));
        Assert.Equal(2, GenelAyarPermissionFilter.Apply(Items(), ["GenelAyar.View"]).Count(x => !x.CanEdit));
        Assert.Empty(GenelAyarPermissionFilter.Apply(null, ["GenelAyar.Edit"]));
    }

    [Theory]
    [InlineData("Admin", true)]
    [InlineData(" yönetici ", true)]
    [InlineData("Sistem Yöneticisi", true)]
    [InlineData("Sistem Kullanıcısı", false)]
    [InlineData("Eczaci", false)]
    [InlineData(null, false)]
    public void PermissionFullAccessRoles_recognises_built_in_role_names(string? role, bool full) =>
        Assert.Equal(full, PermissionFullAccessRoles.IsFullAccessRoleName(role));
}
