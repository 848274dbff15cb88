using System;
using System.IO;
using Lorvavel.Shizuku;
using StandIn;

// The host's part: the device starts its privileged service, creates the app's provider and hands
// the service's binder to the app through it. The device's user grants the permission when asked.
var device = PrivilegedService.Start (13);
device.AllowOnRequest = true;
var provider = new ShizukuProvider ();
Device.CreateProvider (provider);
device.SendBinder (provider);

// The library, as an app calls it.
Console.WriteLine ($"Ping: {Shizuku.PingBinder ()}");
Console.WriteLine ($"Service version {Shizuku.Version} (library knows {Shizuku.LatestServiceVersion}), uid {Shizuku.Uid}");
var shizuku = new Shizuku ();
shizuku.RequestPermissionResult += (sender, e) => Console.WriteLine ($"Permission request {e.P0}: {(e.P1 == 0 ? "granted" : "denied")}");
Console.WriteLine ($"Permission before: {(Shizuku.CheckSelfPermission () == 0 ? "granted" : "denied")}");
Shizuku.RequestPermission (1);

var process = Shizuku.NewProcess (new [] { "/bin/sh", "-c", "echo \"ran as uid $(id -u) in $PWD\"" }, null, Path.GetTempPath ());
process.WaitFor ();
Console.WriteLine ($"Process exited with {process.ExitValue ()}, printed: {new StreamReader (process.InputStream).ReadToEnd ().Trim ()}");
