CREATE TABLE IF NOT EXISTS tblMaintenanceRequirement (MaintenanceRequirementID INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE IF NOT EXISTS tblMaintenanceRequirementItem (MaintenanceRequirementItemID INTEGER PRIMARY KEY, MaintenanceRequirementID INTEGER, Name TEXT);
CREATE TABLE IF NOT EXISTS tblMaintenanceRequirementFutureItem (MaintenanceRequirementFutureItemID INTEGER PRIMARY KEY, MaintenanceRequirementID INTEGER, DueDate TEXT);
CREATE TABLE IF NOT EXISTS tblTrainingStaff (TrainingStaffID INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE IF NOT EXISTS tblTrainingStaffLicense (ID INTEGER PRIMARY KEY, ParentID INTEGER, Name TEXT);
CREATE TABLE IF NOT EXISTS tblTrainingStaffCourse (ID INTEGER PRIMARY KEY, TrainingStaffID INTEGER, Name TEXT);
CREATE TABLE IF NOT EXISTS tblTrainingStaffCheck (ID INTEGER PRIMARY KEY, TrainingStaffID INTEGER, Name TEXT);
CREATE TABLE IF NOT EXISTS tblTrainingStaffAttachment (ID INTEGER PRIMARY KEY, TrainingStaffID INTEGER, Name TEXT);
CREATE TABLE IF NOT EXISTS tblUserReport (UserReportID INTEGER PRIMARY KEY, Identification TEXT, IsPrimary INTEGER, Layout TEXT);
