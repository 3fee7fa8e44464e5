-- Tables of SimpleGuestbook.Entities (SQLite). Both IDs are identity keys.
CREATE TABLE [Admin] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Password] nvarchar(127)
);

CREATE TABLE [Message] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [AdminFeedback] ntext,
    [AdminFeedbackTime] datetime,
    [Content] ntext,
    [Email] nvarchar(127),
    [IsPrivate] bit,
    [Nick] nvarchar(127),
    [PostTime] datetime
);
