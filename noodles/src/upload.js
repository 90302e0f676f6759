// Image upload for admin forms: reads the chosen file, posts it as a data URL to the page's
// [WebMethod] (url "Page.aspx/Method", param its argument name) and puts the answer's "d"
// (the saved image's path) into the (first) field named field. Use:
// <input type="file" onchange="upload(this, 'Page.aspx/SaveImg', 'ImgCoding', 'img')" />
function upload(input, url, param, field) {
    var reader = new FileReader();
    reader.onload = function () {
        var body = {};
        body[param] = reader.result;
        var xhr = new XMLHttpRequest();
        xhr.open("POST", url);
        xhr.setRequestHeader("Content-Type", "application/json; charset=utf-8");
        xhr.onload = function () {
            document.getElementsByName(field)[0].value = JSON.parse(xhr.responseText).d;
        };
        xhr.send(JSON.stringify(body));
    };
    reader.readAsDataURL(input.files[0]);
}
