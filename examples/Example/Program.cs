/*
 * Builds a new SQLite database beside the executable and saves a maintenance requirement with two
 * items. It then loads the requirement back by its id, prints it with its items, and prints the
 * name of the takeoff method found for key N.
 */
using System;
using System.Data;
using System.IO;
using FO.Data;
using FO.Module_Camo;
using FO.Module_MainBooks;

string path = Path.Combine(AppContext.BaseDirectory, "example.db");
// File.Delete does nothing when the file is absent, so every run, first or not, starts
// CreateSchema on a new file.
File.Delete(path);
DataManager.ConnectionString = "Data Source=" + path;
DataManager.CreateSchema();

EntityMaintenanceRequirement ds = new EntityMaintenanceRequirement();
DataRow req = ds.TableRequirement.Rows.Add(null, "100 h inspection");
ds.TableRequirementItems.Rows.Add(null, req[0], "Oil change");
ds.TableRequirementItems.Rows.Add(null, req[0], "Spark plugs");
DataManagerMaintenanceReq dm = new DataManagerMaintenanceReq();
dm.SaveMaintenanceRequirement(ds);

EntityMaintenanceRequirement loaded = new EntityMaintenanceRequirement();
// req[0] is read after the save, when the row holds the id the save left in it.
dm.LoadMaintenanceRequirement(loaded, (int)req[0]);
Console.WriteLine("Requirement {0}: {1}", loaded.TableRequirement.EntityRow[0], loaded.TableRequirement.EntityRow[1]);
foreach(DataRow item in loaded.TableRequirementItems.Rows)
    Console.WriteLine("  item {0}: {1}", item[0], item[2]);
Console.WriteLine("Takeoff method N: " + TakeoffMethodInfo.FindTakeoffMethod("N").Name);
