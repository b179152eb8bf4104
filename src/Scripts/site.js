// The one shared script of the pages: sends a request, fills choice lists, shows JSON rows as a table.

// send('POST', url, { name: value }, done): done gets the parsed JSON answer.
function send(method, url, data, done) {
    var query = Object.keys(data).map(function (name) {
        return encodeURIComponent(name) + '=' + encodeURIComponent(data[name]);
    }).join('&');
    var xhr = new XMLHttpRequest();
    xhr.open(method, method === 'GET' ? url + '?' + query : url);
    xhr.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
    xhr.onload = function () { done(JSON.parse(xhr.responseText)); };
    xhr.send(method === 'GET' ? null : query);
}

// The "name=value&name=value" string that the actions split on '=' and '&': values as typed.
function funcParam(form, names) {
    return names.map(function (name) { return name + '=' + form[name].value; }).join('&');
}

// Fills a datalist with the strings of a JSON list (a JSON string is an error message: no choices).
function fillList(list, items) {
    list.innerHTML = '';
    if (typeof items === 'string') return;
    items.forEach(function (item) {
        var option = document.createElement('option');
        option.value = item;
        list.appendChild(option);
    });
}

// Shows JSON rows as a table with the given columns (else the first row's); a JSON string as a message.
// links, when given, maps a column to the address its value is appended to: { Invoice_No: '/Home/Salebill?invoice=' }.
function showRows(element, rows, columns, links) {
    if (typeof rows === 'string') { element.textContent = rows; return; }
    columns = columns || Object.keys(rows[0] || {});
    links = links || {};
    var html = '<table border="1"><tr>' + columns.map(function (c) { return '<th>' + c + '</th>'; }).join('') + '</tr>';
    rows.forEach(function (row) {
        html += '<tr>' + columns.map(function (c) {
            var value = text(row[c]);
            return '<td>' + (links[c] ? '<a href="' + links[c] + encodeURIComponent(row[c]) + '">' + value + '</a>' : value) + '</td>';
        }).join('') + '</tr>';
    });
    element.innerHTML = html + '</table>';
}

// A JSON value as HTML text: null as nothing, "/Date(ms)/" as a date.
function text(value) {
    if (value === null || value === undefined) return '';
    var date = /^\/Date\((-?\d+)\)\/$/.exec(value);
    if (date) return new Date(Number(date[1])).toLocaleDateString();
    return String(value).replace(/&/g, '&amp;').replace(/</g, '&lt;');
}
