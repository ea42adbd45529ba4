/*
 * Draws a separator row in the login history, labelling a group of entries either by a relative
 * day name or by month and day, with an optional year header that SetYear switches on. Each of
 * these variants is a separate child object that the methods switch on.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 魔域互联登录信息分界线
/// </summary>
public class AppConnectionLogSpliter : MonoBehaviour {

    public GameObject notlongago;
    public GameObject longago;
    public GameObject year;

    public Text recentText;
    public Text dateText;
    public Text yearText;

    private Color todayColor = new Color (0.88f, 0.435f, 0.134f, 1.0f);

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    public void SetData(DateTime dt) {
        // Only the day-of-month numbers are subtracted, so the result means something only when
        // the month and year checked below match. For example, the 12th compared with the 10th
        // gives 2.
        int lastday = DateTime.UtcNow.Date.Day - dt.Day;

        // Relative names are used for today and the two days before it in the current UTC month.
        // Every other date falls through to the month/day form, for example "3/5".
        if (DateTime.UtcNow.Date.Month == dt.Month && DateTime.UtcNow.Date.Year == dt.Year && lastday < 3) {
            this.notlongago.SetActive(true);

            if (lastday == 0) {
                this.recentText.text = "今天";
                // Only today's label gets the accent colour; the other labels keep the colour they
                // already have.
                this.recentText.color = todayColor;
            } else if (lastday == 1) {
                this.recentText.text = "昨天";
            } else if (lastday == 2) {
                this.recentText.text = "前天";
            }
        } else {
            this.longago.SetActive(true);
            this.dateText.text = string.Format("{0}/{1}", dt.Month, dt.Day);
        }
    }

    public void SetYear(int value) {
        this.year.SetActive(true);
        this.yearText.text = value.ToString();
    }
}
