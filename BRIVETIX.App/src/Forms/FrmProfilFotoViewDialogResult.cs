/*
 * How the profile photo viewer was left: just closed, or with a request to change the photo.
 */
namespace BRIVETIX.App.Forms;

public enum FrmProfilFotoViewDialogResult
{
    Closed,
    ChangeRequested
}
