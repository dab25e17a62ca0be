-- The tests' own data, loaded after web/App_Data/schema.sql.
INSERT INTO Users (UserName, PassWord, GroupID, IsPass, IsLock) VALUES ('pending', 'pw', 2, 0, 0), ('locked', 'pw', 2, 1, 1);
