/*
 * Logs an analytics event named "Reached " plus the Page value, for example "Reached Menu_Page".
 */
using UnityEngine;

public class AnalyticsHandler : MonoBehaviour
{
    public static AnalyticsHandler Instance;

    public enum Page { Menu_Page }

    void Awake()
    {
        Instance = this;
    }

    public void SetReachedPage(Page page)
    {
        AnalyticsService.LogEvent("Reached " + page);
    }
}
