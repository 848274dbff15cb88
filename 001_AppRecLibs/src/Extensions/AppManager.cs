/*
 * Keeps an in-memory list of installed Android apps, mirrored in a SQLite table and sorted by
 * display name. Load fills the list from the database and sorts it. It then starts a background
 * task that, under the same lock, rescans installed packages, writes each one through
 * SaveOrUpdate, sorts again and raises Callback. Entries are matched by package name in both the
 * list and the database. Delete removes the database row but leaves the list untouched.
 */
using Android.Content.PM;
using AppRec.Libs.DB;
using AppRec.Libs.Models;
using AppRec.Libs.Serilog;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace AppRec.Libs.Extensions;

public sealed class AppManager
{
	private static AppManager _Instance;
	public static AppManager Instance
	{
		get
		{
			if (_Instance == null)
			{
				_Instance = new AppManager();
			}
			return _Instance;
		}
	}

	private Android.Content.Context Context { get; }
	/// <summary>
	/// Load and its background refresh change the list while holding it; a reader locks it too.
	/// </summary>
	public List<AppItem> Apps { get; }

	private AppManager()
	{
		Apps = new List<AppItem>();
		Context = Android.App.Application.Context;
	}

	public event CallbackObject Callback;

	/// <summary>
	/// The sort key is the first character of DisplayName, passed through Extension.GetPinyin when
	/// above 127; for example, "Maps" gets "M". The sorted items are copied back into the same list
	/// instance, so existing references to Apps stay valid.
	/// </summary>
	private void OrderResult()
	{
		try
		{
			foreach (var item in Apps)
			{
				var c = item.DisplayName.ToCharArray().FirstOrDefault();
				item.OrderChar = (c > 127) ? Extension.GetPinyin(c) : c.ToString();
			}
			var order = Apps.OrderBy(x => x.OrderChar).ToList();
			Apps.Clear();
			Apps.AddRange(order);
		}
		catch (Exception ex)
		{
			LogManager.Instance.LogError("OrderResult", ex);
		}
	}

	/// <summary>
	/// The finally block schedules the rescan even when reading the database failed, so Callback
	/// still fires after the refresh.
	/// </summary>
	public bool Load()
	{
		try
		{
			lock (Apps)
			{
				Apps.Clear();
				using var db = new Database();
				var tempApps = db.Connection.Table<AppItem>().ToList();
				foreach (var app in tempApps)
				{
					Apps.Add(app);
				}
				OrderResult();
			}
			return true;
		}
		catch (Exception e)
		{
			LogManager.Instance.LogError("Load", e);
			return false;
		}
		finally
		{
			Task.Factory.StartNew(() =>
			{
				// UpdateList takes no lock of its own, so this caller provides it.
				lock (Apps)
					UpdateList();
				Callback?.Invoke(this);
			});
		}
	}

	public bool UpdateList()
	{
		try
		{
			var packages = Context.PackageManager.GetInstalledPackages(PackageInfoFlags.Activities | PackageInfoFlags.Services);
			if (packages != null && packages.Count > 0)
			{
				// Counts every scanned package except this app's own, but is only used as the Id
				// of newly added entries.
				var id = 0;
				foreach (var item in packages)
				{
					var packageName = item.ApplicationInfo.PackageName;
					if (packageName.Equals(Context.PackageName, StringComparison.CurrentCultureIgnoreCase))
					{
						continue;
					}
					// The icon is re-encoded on every scan, also for apps already in the list.
					var icon = item.ApplicationInfo.LoadIcon(Context.PackageManager).ToBas64Code();
					var app = Apps.FirstOrDefault(x => x.PackageName == packageName);
					if (app == null)
					{
						app = new AppItem() { Id = id, Icon = icon, PackageName = packageName, VersionCode = item.LongVersionCode, IsEnabled = item.ApplicationInfo.Enabled, IsSystem = item.ApplicationInfo.IsSystem(), ClassName = item.ApplicationInfo.ClassName, DisplayName = item.ApplicationInfo.LoadLabel(Context.PackageManager) };
						Apps.Add(app);
					}
					else
					{
						app.Icon = icon;
						app.VersionCode = item.LongVersionCode;
						app.IsEnabled = item.ApplicationInfo.Enabled;
						app.IsSystem = item.ApplicationInfo.IsSystem();
						app.ClassName = item.ApplicationInfo.ClassName;
						app.DisplayName = item.ApplicationInfo.LoadLabel(Context.PackageManager);
					}
					// SaveOrUpdate logs its own errors, so one failed write does not stop the
					// scan.
					SaveOrUpdate(app);
					id++;
				}
				OrderResult();
			}
			return true;
		}
		catch (Exception e)
		{
			LogManager.Instance.LogError("UpdateList", e);
			return false;
		}
	}

	/// <summary>
	/// Looks up the row by package name and updates it, keeping its stored Id, or inserts the given
	/// item with its own Id.
	/// </summary>
	public void SaveOrUpdate(AppItem app)
	{
		try
		{
			using var db = new Database();
			var temp = db.Connection.Table<AppItem>().FirstOrDefault(x => x.PackageName == app.PackageName);
			if (temp == null)
			{
				db.Connection.Insert(app);
			}
			else
			{
				temp.Icon = app.Icon;
				temp.IsSystem = app.IsSystem;
				temp.IsEnabled = app.IsEnabled;
				temp.ClassName = app.ClassName;
				temp.OrderChar = app.OrderChar;
				temp.VersionCode = app.VersionCode;
				temp.DisplayName = app.DisplayName;
				db.Connection.Update(temp);
			}
		}
		catch (Exception e)
		{
			LogManager.Instance.LogError("SaveOrUpdate", e);
		}
	}

	public void Delete(string packageName)
	{
		try
		{
			using var db = new Database();
			var temp = db.Connection.Table<AppItem>().FirstOrDefault(x => x.PackageName == packageName);
			if (temp != null)
			{
				db.Connection.Delete(temp);
			}
		}
		catch (Exception e)
		{
			LogManager.Instance.LogError("Delete", e);
		}
	}
}
