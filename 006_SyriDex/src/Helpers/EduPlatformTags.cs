/*
 * Holds the platform's grade levels, school standards, theme tags and languages in a lazily
 * created singleton. Init loads grade levels from a bundled JSON file and the other three lists
 * from the repository. It sorts standards and tags by title and languages by platform order. Until
 * Init has filled a list, its property returns null and its id lookup returns null.
 */
using Newtonsoft.Json;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Models;

namespace SyriDex.Helpers;

public class EduPlatformTags
{
  public static EduPlatformTags Instance => lazy.Value;

  private static readonly Lazy<EduPlatformTags> lazy = new Lazy<EduPlatformTags>(() => new EduPlatformTags());

  private List<GradeLevel> _gradeLevels;
  private List<EduSchoolStandard> _eduStandards;
  private List<EduThemeTag> _eduThemeTags;
  private List<EduLanguage> _eduLanguages;

  private EduPlatformTags()
  {
  }

  public async Task Init()
  {
    // Grade levels load once; an empty list from the file is kept and not read again.
    if (_gradeLevels == null)
    {
      string text = File.ReadAllText(AppContext.BaseDirectory + "/Assets/Json/edu_grade_levels.json");
      _gradeLevels = JsonConvert.DeserializeObject<List<GradeLevel>>(text);
    }

    // Repository lists reload on every Init call while null or empty, so an empty fetch is tried
    // again next time.
    if ((_eduStandards?.Count ?? 0) <= 0)
    {
      List<EduSchoolStandard> eduStandards = await SytavanEduRepository.Instance.Activities.GetEduStandards();
      _eduStandards = eduStandards.OrderBy(item => item.Title).ToList();
    }

    if ((_eduThemeTags?.Count ?? 0) <= 0)
    {
      List<EduThemeTag> eduThemeTags = await SytavanEduRepository.Instance.Activities.GetEduThemeTags();
      _eduThemeTags = eduThemeTags.OrderBy(item => item.Title).ToList();
    }

    if ((_eduLanguages?.Count ?? 0) <= 0)
    {
      List<EduLanguage> eduLanguages = await SytavanEduRepository.Instance.Activities.GetEduLanguages();
      _eduLanguages = eduLanguages.OrderBy(item => item.PlatformOrder).ToList();
    }
  }

  public List<GradeLevel> EduGradeLevels => _gradeLevels;

  public GradeLevel GetGradeLevel(int id)
  {
    // Lookups return null for an unknown id; duplicate ids yield the first match.
    return _gradeLevels?.FirstOrDefault(item => item.Id == id);
  }

  public List<EduSchoolStandard> EduStandards => _eduStandards;

  public EduSchoolStandard GetEduSchoolStandard(int id)
  {
    return _eduStandards?.FirstOrDefault(item => item.Id == id);
  }

  public List<EduThemeTag> EduThemeTags => _eduThemeTags;

  public EduThemeTag GetEduThemeTag(int id)
  {
    return _eduThemeTags?.FirstOrDefault(item => item.Id == id);
  }

  public List<EduLanguage> EduLanguages => _eduLanguages;

  public EduLanguage GetEduLanguage(int id)
  {
    return _eduLanguages?.FirstOrDefault(item => item.Id == id);
  }
}
