/*
 * Defines two enumerations: workgroup permissions, numbered implicitly from 0 up, and workgroup
 * types, whose numbering jumps at two points.
 */
using System.IO.Pipes;

namespace Suitcase.AgentInterface
{
  public enum WorkgroupPermissions
  {
    /// <summary>
    /// Values count up from 0, so kCanCreateSPASets is 20.
    /// </summary>
    kIsAdmin,
    kCanActivateFonts,
    kCanAddFonts,
    kCanDeleteFonts,
    kCanExportFonts,
    kCanManageUsers,
    kCanCreateSharedSets,
    kCanModifyAnySharedSets,
    kCanModifyStylesList,
    kCanModifyClassificationsList,
    kCanModifyKeywordList,
    kCanModifyFoundryList,
    kCanApplyStyles,
    kCanApplyClassifications,
    kCanApplyKeywords,
    kCanApplyFoundries,
    kCanRenameFamily,
    kCanRegroupFamily,
    kCanCreateUsers,
    kCanCreateWorkgroups,
    kCanCreateSPASets,
  }

  public enum WorkgroupType {
    kAllFonts,
    kGlobal,
    kPersonal,
    kLocalPersonal,
    kSystem,
    /// <summary>
    /// Setting 7 here leaves 5 and 6 unassigned; kGoogleWebFonts through kTeamSync then take 8 to
    /// 11.
    /// </summary>
    kWorkgroupAdmin = 7,
    kGoogleWebFonts,
    kTypekit,
    kFontServer,
    kTeamSync,
    kPreview = 100
  }
}
