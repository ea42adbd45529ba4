/*
 * Holds one row of the login history list: the raw values it was given and the labels and icons
 * built from them. SetData stores the values in properties with private setters for device, online
 * state and passport, and other views, such as the detail dialog, read those properties back. The
 * same call fills the row's labels, shows only the hour and minute, and switches on one device
 * icon. A click passes the row itself to the assigned delegate, so the handler can read its data.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 魔域互联登录记录项
/// </summary>
public class AppConnectionLogItem : MonoBehaviour {
    public delegate void OnClickDelegate(AppConnectionLogItem item);

    private const string strServer = "魔域盒子";

    public Text serverName;
    public Text ipAddr;

    public Text locationText;
    public Text timeText;

    public Image pcOffline;
    public Image pcOnline;

    public Image mobileOffline;
    public Image mobileOnline;

    /// <summary>
    /// Receives this row when it is clicked; it stays null until the list that owns the row assigns
    /// it.
    /// </summary>
    public OnClickDelegate onClick;

    /// <summary>
    /// 服务器名
    /// </summary>
    public string ServerName {
        get;
        set;
    }

    /// <summary>
    /// ip地址
    /// </summary>
    public string IpAddress {
        get;
        set;
    }

    public string Location {
        get;
        set;
    }

    public long TimeStampLong {
        get;
        set;
    }

    /// <summary>
    /// 设备信息
    /// </summary>
    /// <value><c>0</c> 表示PC; <c>1</c> 表示手机; <c>2</c> 表示扫码登录</value>
    public int Device {
        get;
        private set;
    }

    public bool Online {
        get;
        private set;
    }

    public string PassportName {
        get;
        private set;
    }

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="name">服务器名</param>
    /// <param name="ip">登录IP</param>
    /// <param name="timeStamp">登录时间戳</param>
    /// <param name="device">登录设备类型</param>
    /// <param name="location">地理位置</param>
    /// <param name="flag">是否在线</param>
    /// <param name="passport">通行证名</param>
    public void SetData(string name, string ip, string timeStamp, int device, string location, bool flag, string passport) {
        this.ServerName = name;
        this.IpAddress = ip;
        this.Location = location;
        // The stamp must be a numeric string, because Convert.ToInt64 throws on any other text. A
        // null stamp gives 0.
        this.TimeStampLong = Convert.ToInt64(timeStamp);
        this.Device = device;
        this.Online = flag;
        this.PassportName = passport;

        this.serverName.text = name;
        this.locationText.text = this.Location;

        // The row shows only the time of day; the date is shown by the separator rows placed
        // between entries.
        var timestr = Base.TimeStamp.StampToDateTime(timeStamp).ToString("HH:mm");
        this.timeText.text = timestr;

        // Codes 0 and 2 (QR-code login) both use the PC icons and code 1 uses the mobile icons.
        // Other codes light no icon, and this method turns icons on without turning any off.
        switch (device) {
            case 0:      // PC
            case 2:     // 扫码登录
                if (flag) {
                    this.pcOnline.gameObject.SetActive(true);
                } else {
                    this.pcOffline.gameObject.SetActive(true);
                }
                break;
            case 1:     // 手机
                if (flag) {
                    this.mobileOnline.gameObject.SetActive(true);
                } else {
                    this.mobileOffline.gameObject.SetActive(true);
                }
                break;
            default:
                break;

        }
    }

    /// <summary>
    /// 项被点击
    /// </summary>
    public void OnClick() {
        // A missing handler makes the click do nothing.
        if (onClick != null) {
            onClick(this);
        }
    }
}
