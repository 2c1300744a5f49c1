-- PMA's database; run once by ../start
CREATE ROLE pma LOGIN PASSWORD 'pma';
CREATE DATABASE pma OWNER pma;
\connect pma
SET ROLE pma;
CREATE TABLE Users (UserId serial PRIMARY KEY, Username varchar(50), Password varchar(50));
INSERT INTO Users (Username, Password) VALUES
  ('test.user@school.example', 'Is9tAkG8GS0TU9/4Acib4w9039j1fELQsonikd4HXKBfCHRt'),
  ('web.user@school.example', 'zQMeAF2O6WHuOdafISSQcIcAYMmQSegj5uEEBgjPpMA5foX2');
