-- Stand-in for the host program's database: its tables in SQLite, with a few sample rows.
CREATE TABLE magasin (magasin TEXT PRIMARY KEY, nom TEXT, monnaie TEXT);
CREATE TABLE article (article TEXT PRIMARY KEY, libelle TEXT, marque TEXT, fournisseur TEXT, rayon TEXT, famille TEXT);
CREATE TABLE vente (id INTEGER PRIMARY KEY, date_vente TEXT, magasin TEXT, article TEXT, quantite INTEGER, montant REAL, quarantaine INTEGER NOT NULL DEFAULT 0);
CREATE TABLE stock (id INTEGER PRIMARY KEY, date_mouvement TEXT, magasin TEXT, article TEXT, quantite INTEGER);
CREATE TABLE browse_categorie (guid TEXT PRIMARY KEY, nom TEXT);
CREATE TABLE browse_filtre (guid TEXT, ordre INTEGER, query TEXT);

INSERT INTO magasin VALUES ('PAR', 'Paris Rivoli', 'EUR'), ('LYO', 'Lyon Part-Dieu', 'EUR'), ('GEN', 'Genève Rive', 'CHF');
INSERT INTO article VALUES
 ('A1', 'Air Max 90', 'NIKE', 'NIKE FRANCE', 'Chaussures', 'Running'),
 ('A2', 'Pegasus', 'NIKE', 'NIKE FRANCE', 'Chaussures', 'Running'),
 ('A3', 'Stan Smith', 'ADIDAS', 'ADIDAS EUROPE', 'Chaussures', 'Ville'),
 ('A4', 'Sweat logo', 'ADIDAS', 'ADIDAS EUROPE', 'Textile', 'Sweats'),
 ('A5', 'Tee-shirt col V', 'LE COQ SPORTIF', 'COQ DISTRIBUTION', 'Textile', 'Tee-shirts'),
 ('A6', 'Chaussette d''hiver', 'L''ATELIER', 'ATELIER & CIE', 'Textile', 'Accessoires'),
 ('A7', 'Coupe-vent', 'K+WAY', 'K+WAY', 'Textile', 'Accessoires');
INSERT INTO vente (date_vente, magasin, article, quantite, montant, quarantaine) VALUES
 ('2026-01-05', 'PAR', 'A1', 1, 120.0, 0),
 ('2026-02-11', 'PAR', 'A3', 2, 180.0, 0),
 ('2026-03-20', 'LYO', 'A2', 1, 110.0, 0),
 ('2026-04-02', 'LYO', 'A4', 3, 150.0, 1),
 ('2026-06-15', 'GEN', 'A5', 2, 60.0, 0),
 (NULL, 'GEN', 'A6', 1, 15.0, 0);
INSERT INTO stock (date_mouvement, magasin, article, quantite) VALUES
 ('2026-01-01', 'PAR', 'A1', 10), ('2026-01-01', 'LYO', 'A2', 8), ('2026-03-01', 'GEN', 'A5', 12), ('2026-05-01', 'PAR', 'A3', 6);
INSERT INTO browse_categorie VALUES ('6F1C2A9E-3B4D-4E5F-8A7B-1C2D3E4F5A6B', 'Ventes'), ('0B2E8D4C-7A1F-4C3B-9E6D-5F4A3B2C1D0E', 'Stock');
INSERT INTO browse_filtre VALUES
 ('6F1C2A9E-3B4D-4E5F-8A7B-1C2D3E4F5A6B', 1, 'SELECT vente.* FROM vente JOIN article ON article.article = vente.article JOIN magasin ON magasin.magasin = vente.magasin'),
 ('0B2E8D4C-7A1F-4C3B-9E6D-5F4A3B2C1D0E', 1, 'SELECT stock.* FROM stock JOIN article ON article.article = stock.article');
