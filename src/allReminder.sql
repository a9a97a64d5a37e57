CREATE TABLE allReminder (
    ID INTEGER PRIMARY KEY,
    ReminderMessage TEXT,
    ReminderDate TEXT,
    ReminderTime TEXT
);
