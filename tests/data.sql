-- The tests' own data, loaded after web/App_Data/schema.sql.
INSERT INTO Users (UserName, PassWord, GroupID, IsPass, IsLock) VALUES ('pending', 'pw', 2, 0, 0), ('locked', 'pw', 2, 1, 1);
INSERT INTO ProductCatalog (CatalogId, CatalogParentId, CatalogName, Dis) VALUES (1, 0, '男装', 100), (2, 1, '衬衫', 50), (3, 0, '女装', 100);
INSERT INTO Products (ProductID, ProductName, CatalogID, ProductPrice, ProductRegiePrice, StockNumber, ProductPic) VALUES
  ('S-01', '格子衬衫', 2, 200, 0, 10, 'M/L'), ('S-02', '定价衬衫', 2, 300, 150, 10, 'L'), ('S-03', '缺货衬衫', 2, 100, 0, 0, 'S'),
  ('J-01', '男装夹克', 1, 400, 0, 10, 'XL');
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 17)
  INSERT INTO Products (ProductID, ProductName, CatalogID, ProductPrice, StockNumber) SELECT 'D-' || i, '连衣裙' || i, 3, 100, 5 FROM n;
UPDATE UserGroup SET Dis = 90 WHERE ID = 3;
INSERT INTO ProductCatalog (CatalogId, CatalogParentId, CatalogName, Dis) VALUES (4, 0, '配饰', 100);
INSERT INTO Products (ID, ProductID, ProductName, CatalogID, ProductPrice, ProductRegiePrice, StockNumber, ProductMinNum, ProductPic, ProductContent, yanse, chengfen, PicPath, chimashu) VALUES
  (101, 'B-01', '真皮腰带', 4, 50, 0, 20, 2, '110cm', '头层牛皮', '黑色', '牛皮', '/images/noimage.gif', 1),
  (102, 'B-02', '丝巾', 4, 80, 60, 20, 3, '方巾', '桑蚕丝', '红色', '丝', '', 2),
  (103, 'B-03', '长巾', 4, 80, 55.5, 20, 1, '长款', '', '', '', '', 1);
INSERT INTO NewsCatalog (CatalogID, CatalogParentID, CatalogName) VALUES (1, 0, '公司新闻'), (2, 0, '行业资讯');
INSERT INTO News (ID, CatalogID, NewsTitle, NewsSource, NewsContent, PicPath, ReadCount, CreateTime) VALUES
  (1, 1, '春季订货会召开', '本站', '订货会在上海举行', '/images/noimage.gif', 5, '2026-03-01 10:00:00');
INSERT INTO SinglePage (ID, GID, SingleName, SingleContent) VALUES (1, 0, '加盟须知', '须知内容'), (2, 0, '加盟流程', '流程内容');
