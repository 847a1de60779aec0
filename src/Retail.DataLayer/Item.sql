CREATE TABLE IF NOT EXISTS Item (
    Item_CODE varchar(50) NOT NULL,
    ItemName varchar(200)
);
