CREATE TABLE IF NOT EXISTS Remit_Sync_Send (TheNumber TEXT, REMIT_CODE TEXT, REMIT_DATE TEXT, MyResult_State TEXT, MyResult_Description TEXT, FromSnd TEXT);
CREATE TABLE IF NOT EXISTS Remit_Sync_Transfer (TheNumber TEXT, REMIT_CODE TEXT, REMIT_DATE TEXT, MyResult_State TEXT, MyResult_Description TEXT, FromSnd TEXT);
CREATE TABLE IF NOT EXISTS RegionsDtl (Region_Id INTEGER, UniqCode TEXT, AgentName TEXT);
