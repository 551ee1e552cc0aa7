-- The workspace database of the desktop program, in its plainest form.
CREATE TABLE DEV_DEVICE_INFO (DEVICE_ID VARCHAR(64) NOT NULL PRIMARY KEY);
