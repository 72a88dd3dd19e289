<!-- Stand-in for the update server's page: served as it is by python3 -m http.server -->
<html>
<body>
<h1>Güncelleme haberleri</h1>
<p>Yeni sürüm yok.</p>
</body>
</html>
